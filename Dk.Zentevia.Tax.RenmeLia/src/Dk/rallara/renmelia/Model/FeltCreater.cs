/*
 * Builds one BeloebFelt per field number and adds it to a Skema, reading its value from an
 * optional XML element. AddFelt takes the display text from the layout tables through
 * GetLayoutTekst. It picks how to read the value from the type name that IdOioTypeAll gives the
 * field, and handles a few field numbers through literal checks. Callers must fill the public
 * tables and set XmlDataHandler before AddFelt runs; this class only reads them. A missing element
 * yields a default value, while an element whose field no branch recognises is not added and is
 * only logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using dk.rallara.renmelia.Model.Felter;
using log4net;

namespace dk.rallara.renmelia.Model
{
    class FeltCreater
    {
        /// <summary>
        /// log4net logger named after FeltCreater's type; used only for the debug line written when
        /// a field is dropped.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public IDictionary<string, string> MapXmlDataIdToId = new Dictionary<string, string>();
        public IDictionary<string, string> MapIdToXmlDataId = new Dictionary<string, string>();
        /// <summary>
        /// Field number to rubric number, read by getRubrikNr.
        /// </summary>
        public IDictionary<string, string> IdRubrikAll = new Dictionary<string, string>();
        /// <summary>
        /// First of six layout tables from field number to display text, which GetLayoutTekst
        /// searches in the order they are declared here.
        /// </summary>
        public IDictionary<string, string> LayoutIdTekstSelvangFelter = new Dictionary<string, string>();
        public IDictionary<string, string> LayoutIdTekstVirkFelter = new Dictionary<string, string>();
        public IDictionary<string, string> LayoutIdTekstEjdFelter = new Dictionary<string, string>();
        public IDictionary<string, string> LayoutIdTekstServfraFelter = new Dictionary<string, string>();
        public IDictionary<string, string> LayoutIdTekstRenteudgFelter = new Dictionary<string, string>();
        public IDictionary<string, string> LayoutIdTekstUnderholdFelter = new Dictionary<string, string>();
        /// <summary>
        /// Field number to its type name (Belob, Procent, Dato, Kvantitet, Indikator,
        /// Identifikator, Tal, Kode, Tekst, Landekode); every relevant*Felt check, and so most
        /// branches of AddFelt, depend on it.
        /// </summary>
        public IDictionary<string, string> IdOioTypeAll = new Dictionary<string, string>();
        /// <summary>
        /// Must be assigned before AddFelt is called with a non-null element, since its
        /// SingleFieldValue supplies the raw value.
        /// </summary>
        public XmlDataHandler XmlDataHandler;
        /// <summary>
        /// Returns the text from the first table that holds a non-empty entry for felt. A key
        /// mapped to an empty string counts as absent, so the search goes on. A field found in none
        /// of the tables gives an empty string.
        /// </summary>
        private string GetLayoutTekst(string felt)
        {
            string tekst = LayoutIdTekstSelvangFelter.ContainsKey(felt) ? LayoutIdTekstSelvangFelter[felt] : "";
            if (tekst == "") tekst = LayoutIdTekstVirkFelter.ContainsKey(felt) ? LayoutIdTekstVirkFelter[felt] : "";
            if (tekst == "") tekst = LayoutIdTekstEjdFelter.ContainsKey(felt) ? LayoutIdTekstEjdFelter[felt] : "";
            if (tekst == "") tekst = LayoutIdTekstServfraFelter.ContainsKey(felt) ? LayoutIdTekstServfraFelter[felt] : "";
            if (tekst == "") tekst = LayoutIdTekstRenteudgFelter.ContainsKey(felt) ? LayoutIdTekstRenteudgFelter[felt] : "";
            if (tekst == "") tekst = LayoutIdTekstUnderholdFelter.ContainsKey(felt) ? LayoutIdTekstUnderholdFelter[felt] : "";
            return tekst;
        }

        /// <summary>
        /// Each of these checks is true only when the id is present in IdOioTypeAll with exactly
        /// that type name, compared case-sensitively; an id missing from the table gives false for
        /// all of them.
        /// </summary>
        private bool relevantBelobFelt(string id)
        {
            return IdOioTypeAll.ContainsKey(id) && IdOioTypeAll[id] == "Belob";
        }
        private bool relevantPctFelt(string id)
        {
            return IdOioTypeAll.ContainsKey(id) && IdOioTypeAll[id] == "Procent";
        }
        private bool relevantDatoFelt(string id)
        {
            return IdOioTypeAll.ContainsKey(id) && IdOioTypeAll[id] == "Dato";
        }
        private bool relevantKvantitetFelt(string id)
        {
            return IdOioTypeAll.ContainsKey(id) && IdOioTypeAll[id] == "Kvantitet";
        }
        private bool relevantIndikatorFelt(string id)
        {
            return IdOioTypeAll.ContainsKey(id) && IdOioTypeAll[id] == "Indikator";
        }
        private bool relevantIdentifikatorFelt(string id)
        {
            return IdOioTypeAll.ContainsKey(id) && IdOioTypeAll[id] == "Identifikator";
        }
        private bool relevantTalFelt(string id)
        {
            return IdOioTypeAll.ContainsKey(id) && IdOioTypeAll[id] == "Tal";
        }
        private bool relevantKodeFelt(string id)
        {
            return IdOioTypeAll.ContainsKey(id) && IdOioTypeAll[id] == "Kode";
        }
        private bool relevantTekstFelt(string id)
        {
            return IdOioTypeAll.ContainsKey(id) && IdOioTypeAll[id] == "Tekst";
        }
        private bool relevantLandekodeFelt(string id)
        {
            return IdOioTypeAll.ContainsKey(id) && IdOioTypeAll[id] == "Landekode";
        }

        /// <summary>
        /// Sets number, rubric, layout text and Show = true on a new BeloebFelt. It then fills
        /// Rettet either with a default, when there is no element, or with the element's value
        /// converted according to the field's type. The field is appended to skema.Felter only when
        /// one of those paths ran.
        /// </summary>
        public void  AddFelt(XElement singleField, string feltNr, String rubrik, Skema skema)
        {
            bool addFelt = false, readXml = false;
            
            BeloebFelt beloebFelt = new BeloebFelt();
            
            string felt = feltNr;

            beloebFelt.FeltNummer = feltNr;
            beloebFelt.RubrikNummer = rubrik;
            beloebFelt.Tekst = GetLayoutTekst(felt);
            beloebFelt.Show = true;


            // A field absent from the XML is still added, with InDataXml false and a default
            // value: empty for Kode and Indikator fields, "0" for every other type, including ids
            // with no type at all.
            if(singleField == null)
            {
                beloebFelt.InDataXml = false;
                if (relevantKodeFelt(feltNr) || relevantIndikatorFelt(feltNr))
                    beloebFelt.Rettet = "";
                else
                    beloebFelt.Rettet = "0";
                addFelt = true;
            }
            else
            {
                // For every field except 460, 485 and 411, the XmlTagSpec descendants are removed
                // from the passed element itself before the value is read, so the caller's
                // XElement is changed.
                if (!(new[] { "460", "485", "411" }).Contains(feltNr))
                    singleField.Descendants(Const.XmlTagSpec).Remove();

                string value = this.XmlDataHandler.SingleFieldValue(singleField);
                
                beloebFelt.InDataXml = true;
                // The blocks below are independent ifs, not else-ifs. The type checks exclude each
                // other because each id has one type, but a literal number such as 711knr or A can
                // also match its type's block, and then the later block's Rettet wins.
                if (relevantBelobFelt(feltNr) || relevantPctFelt(feltNr) || relevantDatoFelt(feltNr) || relevantKvantitetFelt(feltNr))
                { 
                    beloebFelt.Rettet = (ApFun.DecimalSeparator(value));
                    readXml = true; 
                }
                if(relevantIdentifikatorFelt(feltNr) || feltNr == "711knr" || feltNr == "711ejd")
                {
                    // Only these four exact spellings are mapped: true or True become StrJa, false
                    // or False become StrNej. Any other value, such as TRUE or 1, is kept
                    // unchanged.
                    switch (value)
                    {
                        case "True":
                        case "true":
                            beloebFelt.Rettet = Const.StrJa;
                            break;
                        case "false":
                        case "False":
                            beloebFelt.Rettet = Const.StrNej;
                            break;
                        default:
                            beloebFelt.Rettet = value;
                            break;
                    }
                    readXml = true; 
                }

                if (relevantTalFelt(feltNr))                 
                { 
                    beloebFelt.Rettet = value;
                    readXml = true; 
                }
                if (relevantLandekodeFelt(feltNr))
                {
                    // Null, empty and one-character values are kept as read.
                    if (String.IsNullOrEmpty(value) || value.Length < 2)
                    {
                        beloebFelt.Rettet = value;
                    }
                    else
                    {
                        // Keeps only the first two characters, upper-cased: dk gives DK, and dnk
                        // gives DN.
                        char[] charValue = value.ToCharArray();
                        charValue[0] = Char.ToUpper(charValue[0]);
                        charValue[1] = Char.ToUpper(charValue[1]);
                        beloebFelt.Rettet = charValue[0].ToString() + charValue[1].ToString();
                    }
                    
                    readXml = true; 
                }
                if (relevantTekstFelt(feltNr) || relevantIndikatorFelt(feltNr) || feltNr == "A" || feltNr == "B" || feltNr == "C")
                {
                    // Specialhåndtering af 131 felt (der er opdelt i flere xml-felter, men i selvangivelsen er der kun ét)
                    if (feltNr == "131")
                    {
                        // Worked cases: 1 or x give StrJa; empty, 0, false or FALSE give StrNej.
                        if (value != "" && value.ToLower() != "false" && value != "0")
                            beloebFelt.Rettet = Const.StrJa;
                        else
                            beloebFelt.Rettet = Const.StrNej;
                        readXml = true;
                    }
                    else if(feltNr == "134")
                    {
                        beloebFelt.Rettet = value;
                        readXml = true;
                    }
                    else
                    {
                        beloebFelt.Rettet = value;

                        // Same four-spelling true/false mapping as for identifier fields; any
                        // other text stays as read.
                        switch (value)
                        {
                            case "True":
                            case "true":
                                beloebFelt.Rettet = Const.StrJa;
                                break;
                            case "false":
                            case "False":
                                beloebFelt.Rettet = Const.StrNej;
                                break;
                            default:
                                beloebFelt.Rettet = value;
                                break;
                        }
                        readXml = true;                     
                    }
                }
                if (relevantKodeFelt(feltNr))
                {
                    beloebFelt.Rettet = value;
                    readXml = true;
                }
            }
            // A field found in the XML is added only if some branch above read it. Otherwise, for
            // example when the id is missing from IdOioTypeAll and is not one of the literal
            // numbers, it is dropped and logged at debug level.
            if(readXml || addFelt){
                skema.Felter.Add(beloebFelt);
            }
            else { Log.Debug("FeltCreater.AddFelt (felt ikke tilføjet, pga. Excelark): " + feltNr + " - " + felt); }
        }
        /// <summary>
        /// Returns the rubric for a field number, or an empty string when the number is not in
        /// IdRubrikAll.
        /// </summary>
        public string getRubrikNr(string feltnr)
        {
            if (IdRubrikAll.ContainsKey(feltnr))
                return IdRubrikAll[feltnr];
            else
                return "";
        }
    }
}
