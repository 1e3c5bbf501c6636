/*
 * Builds one BeloebFelt per form field from a data XML element and a set of lookup tables, and
 * appends it to a Skema's Felter list. The caller fills the public dictionaries and sets
 * XmlDataHandler before calling AddFelt. Those dictionaries hold layout texts per form group,
 * displayed field numbers, the OIO type per field id and the rubrik per field. AddFelt reads them
 * through small private lookups. It picks and formats the display value from the field's OIO type
 * in IdOioTypeAll, and drops present fields whose type matches none of the handled kinds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using log4net;
using Dk.Zentevia.Tax.RenmeLia.Model.Felter;
using Dk.Zentevia.Tax.RenmeLia.Model.Skemaer;

namespace Dk.Zentevia.Tax.RenmeLia.Model
{
    internal class FeltCreater
    {
        public IDictionary<string, string> MapXmlDataIdToId = new Dictionary<string, string>();
        public IDictionary<string, string> MapIdToXmlDataId = new Dictionary<string, string>();

        /// <summary>
        /// Field number to rubrik number, read only by getRubrikNr.
        /// </summary>
        public IDictionary<string, string> IdRubrikAll = new Dictionary<string, string>();
        /// <summary>
        /// Field number to the number shown to the user; AddFelt falls back to the field number
        /// itself when a key is missing.
        /// </summary>
        public IDictionary<string, string> IdFelt = new Dictionary<string, string>();
        /// <summary>
        /// Layout texts per form group, keyed by field number; GetLayoutTekst searches these maps
        /// in the declared order, starting with this one.
        /// </summary>
        public IDictionary<string, string> LayoutIdTekstSelvangFelter = new Dictionary<string, string>();
        public IDictionary<string, string> LayoutIdTekstVirkFelter = new Dictionary<string, string>();
        public IDictionary<string, string> LayoutIdTekstEjdFelter = new Dictionary<string, string>();
        public IDictionary<string, string> LayoutIdTekstServfraFelter = new Dictionary<string, string>();
        public IDictionary<string, string> LayoutIdTekstRenteudgFelter = new Dictionary<string, string>();
        public IDictionary<string, string> LayoutIdTekstUnderholdFelter = new Dictionary<string, string>();
        public IDictionary<string, string> LayoutIdTekstUdenlandskIndkFraFelter = new Dictionary<string, string>();
        public IDictionary<string, string> LayoutIdTekstUdenlandskVirksomhedFelter = new Dictionary<string, string>();
        /// <summary>
        /// Fields flagged for the web service; a missing key counts as false. Not consulted when
        /// the skema is an Ejendom.
        /// </summary>
        public IDictionary<string, bool> LayoutIdInRenmeLiaWebservice = new Dictionary<string, bool>();

        /// <summary>
        /// OIO type name per field id; the relevant*Felt checks compare against exact,
        /// case-sensitive strings such as "Belob" or "Kode", and an id with no entry matches none
        /// of them.
        /// </summary>
        public IDictionary<string, string> IdOioTypeAll = new Dictionary<string, string>();

        /// <summary>
        /// Must be set before AddFelt is called with a non-null element, because AddFelt reads the
        /// field value through it.
        /// </summary>
        public XmlDataHandler XmlDataHandler;
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Returns the first non-empty text from the group maps, Selvang first and
        /// UdenlandskVirksomhed last, or "" when no map has the field. Because "" means not found,
        /// an entry with an empty text falls through to the next map. A field present in both
        /// Selvang and Virk gets the Selvang text.
        /// </summary>
        private string GetLayoutTekst(string felt)
        {
            var singleFieldLevel = LayoutIdTekstSelvangFelter.ContainsKey(felt) ? LayoutIdTekstSelvangFelter[felt] : "";
            if (singleFieldLevel == "") singleFieldLevel = LayoutIdTekstVirkFelter.ContainsKey(felt) ? LayoutIdTekstVirkFelter[felt] : "";
            if (singleFieldLevel == "") singleFieldLevel = LayoutIdTekstEjdFelter.ContainsKey(felt) ? LayoutIdTekstEjdFelter[felt] : "";
            if (singleFieldLevel == "") singleFieldLevel = LayoutIdTekstServfraFelter.ContainsKey(felt) ? LayoutIdTekstServfraFelter[felt] : "";
            if (singleFieldLevel == "") singleFieldLevel = LayoutIdTekstRenteudgFelter.ContainsKey(felt) ? LayoutIdTekstRenteudgFelter[felt] : "";
            if (singleFieldLevel == "") singleFieldLevel = LayoutIdTekstUnderholdFelter.ContainsKey(felt) ? LayoutIdTekstUnderholdFelter[felt] : "";
            if (singleFieldLevel == "") singleFieldLevel = LayoutIdTekstUdenlandskIndkFraFelter.ContainsKey(felt) ? LayoutIdTekstUdenlandskIndkFraFelter[felt] : "";
            if (singleFieldLevel == "") singleFieldLevel = LayoutIdTekstUdenlandskVirksomhedFelter.ContainsKey(felt) ? LayoutIdTekstUdenlandskVirksomhedFelter[felt] : "";
            
            return singleFieldLevel;
        }

        private bool GetLayoutInRenmeLiaWebserviceBool(string felt)
        {
            return LayoutIdInRenmeLiaWebservice.ContainsKey(felt) && LayoutIdInRenmeLiaWebservice[felt];
        }

        /// <summary>
        /// Each of these checks is true only when the id has an entry whose type is exactly the
        /// named string; a missing id gives false rather than throwing.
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
        /// Builds a field for feltNr and adds it to skema.Felter. A null singleField means the
        /// field is absent from the data; it is still added, with Rettet "" for Kode or Indikator
        /// types and "0" otherwise. A present element is added only when at least one type branch
        /// below sets relevantNegFelt; otherwise it is logged at debug level and skipped.
        /// </summary>
        public void AddFelt(XElement singleField, string feltNr, string rubrik, Skema skema)
        {
            var relevantAkseptFelt = false;
            var relevantNegFelt = false;
            var feltBelold = new BeloebFelt();
            string feltNrXmlRef = feltNr;
            feltBelold.FeltNummer = feltNr;

            if (IdFelt.ContainsKey(feltNr))
            {
                feltBelold.VisibleFeltNummer = IdFelt[feltNr];
            }
            else
            {
                feltBelold.VisibleFeltNummer = feltNr;
            }

            feltBelold.RubrikNummer = rubrik;
            feltBelold.Tekst = GetLayoutTekst(feltNrXmlRef);

            // Ejendom -> InRenmeLiaWebservice = Dansk
            if (skema is Ejendom)
            {
                feltBelold.InRenmeLiaWebservice = ((Ejendom)skema).Dansk;
            }
            else
            {
                feltBelold.InRenmeLiaWebservice = GetLayoutInRenmeLiaWebserviceBool(feltNrXmlRef);
            }


            feltBelold.Show = true;

            if (singleField == null)
            {
                feltBelold.InDataXml = false;
                if (relevantKodeFelt(feltNr) || relevantIndikatorFelt(feltNr))
                {
                    feltBelold.Rettet = "";
                }
                else
                {
                    feltBelold.Rettet = "0";
                }
                relevantAkseptFelt = true;
            }
            else
            {                
                // Removes XmlTagSpec descendants from the caller's element in place, before the
                // value is read, except for the three listed ids. The same numbers, zero-padded,
                // are the Felt ids whose spec children ModelFunc returns from its ServiceFradrag,
                // Renteudgifter and Underholdsbidrag data readers.
                if (!(new[] { "460", "485", "411" }).Contains(feltNr))
                {
                    singleField.Descendants(Const.XmlTagSpec).Remove();
                }

                // Read once and reused by every branch below.
                var rettetValue = XmlDataHandler.SingleFieldValue(singleField);

                feltBelold.InDataXml = true;

                // Amount, percent, date and quantity values go through ApFun.DecimalSeparator;
                // only 737 and 744 pass true as its second argument.
                if (relevantBelobFelt(feltNr) || relevantPctFelt(feltNr) || relevantDatoFelt(feltNr) || relevantKvantitetFelt(feltNr))
                {
                    if (feltNr == "737" || feltNr == "744")
                    {
                        feltBelold.Rettet = ApFun.DecimalSeparator(rettetValue, true);
                    }
                    else
                    {
                        feltBelold.Rettet = ApFun.DecimalSeparator(rettetValue, false);
                    }
                    
                    relevantNegFelt = true;
                }

                // The branches are not exclusive: 711knr and 711ejd enter here by name, and a
                // later branch for their OIO type would overwrite Rettet, so the last matching
                // branch wins. Only the exact spellings below are translated to StrJa or StrNej;
                // "TRUE" is kept as is.
                if (relevantIdentifikatorFelt(feltNr) || feltNr == "711knr" || feltNr == "711ejd")
                {

                    switch (rettetValue)
                    {
                        case "True":
                        case "true":
                            feltBelold.Rettet = Const.StrJa;
                            break;
                        case "false":
                        case "False":
                            feltBelold.Rettet = Const.StrNej;
                            break;
                        default:
                            feltBelold.Rettet = rettetValue;
                            break;
                    }

                    relevantNegFelt = true;
                }

                if (relevantTalFelt(feltNr))
                {
                    feltBelold.Rettet = rettetValue;
                    relevantNegFelt = true;
                }

                if (relevantLandekodeFelt(feltNr))
                {
                    // Null, empty and one-character values are kept unchanged. Longer ones are cut
                    // to their first two characters and upper-cased, so "dk" gives "DK" and "dnk"
                    // gives "DN".
                    if (string.IsNullOrEmpty(rettetValue) || rettetValue.Length < 2)
                    {
                        feltBelold.Rettet = rettetValue;
                    }
                    else
                    {
                        var rettetValueArray = rettetValue.ToCharArray();
                        rettetValueArray[0] = char.ToUpper(rettetValueArray[0]);
                        rettetValueArray[1] = char.ToUpper(rettetValueArray[1]);
                        
                        feltBelold.Rettet = rettetValueArray[0].ToString() + rettetValueArray[1].ToString();
                    }

                    relevantNegFelt = true;
                }

                // A, B and C enter by name whatever their OIO type.
                if (relevantTekstFelt(feltNr) || relevantIndikatorFelt(feltNr) || feltNr == "A" || feltNr == "B" || feltNr == "C")
                {
                    // SELVSTÆNDIG
                    if (feltNr == "131")
                    {
                        // Any value other than "", "false" in any casing, or "0" counts as yes, so
                        // "1" and "x" both give StrJa.
                        if (rettetValue != "" && rettetValue.ToLower() != "false" && rettetValue != "0")
                        {
                            feltBelold.Rettet = Const.StrJa;
                        }
                        else
                        {
                            feltBelold.Rettet = Const.StrNej;
                        }

                        relevantNegFelt = true;
                    }
                    // SELSKABSNAVN
                    else if (feltNr == "134")
                    {
                        feltBelold.Rettet = rettetValue;
                        relevantNegFelt = true;
                    }
                    else
                    {
                        // Rettet is set here and then set again by the switch; only exact "True",
                        // "true", "false" and "False" are translated.
                        feltBelold.Rettet = rettetValue;
                        switch (rettetValue)
                        {
                            case "True":
                            case "true":
                                feltBelold.Rettet = Const.StrJa;
                                break;
                            case "false":
                            case "False":
                                feltBelold.Rettet = Const.StrNej;
                                break;
                            default:
                                feltBelold.Rettet = rettetValue;
                                break;
                        }

                        relevantNegFelt = true;
                    }
                }

                if (relevantKodeFelt(feltNr))
                {
                    feltBelold.Rettet = rettetValue;
                    relevantNegFelt = true;
                }
            }
            // relevantAkseptFelt is set only for absent fields, so a present field is added only
            // if its id matched a type branch.
            if (relevantNegFelt || relevantAkseptFelt)
            {
                skema.Felter.Add(feltBelold);
            }
            else
            {
                Log.Debug("FeltCreater.AddFelt (felt ikke tilføjet, pga. Excelark): " + feltNr + " - " + feltNrXmlRef);
            }            
        }

        /// <summary>
        /// Returns "" for an unknown field number.
        /// </summary>
        public string getRubrikNr(string feltnr)
        {
            return IdRubrikAll.ContainsKey(feltnr) ? IdRubrikAll[feltnr] : "";
        }
    }
}
