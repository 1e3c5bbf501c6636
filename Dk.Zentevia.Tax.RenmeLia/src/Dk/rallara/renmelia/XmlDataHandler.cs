/*
 * Defines the lookups used to read a loaded data document, along with the classic-format
 * implementation of them. ProgramParams loads the file, picks the subclass and assigns
 * XdocDatafile, which every document-wide query reads. In the classic format, values sit in "Felt"
 * elements identified by an id attribute and optionally narrowed by person and type attributes.
 * These fields are grouped in "Section" elements such as Indkomst, Ejendom and
 * VirksomhedsRegnskabsoplysninger. Most lookups end in SingleOrDefault or Single, so two matching
 * elements throw InvalidOperationException instead of one being picked.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace dk.rallara.renmelia
{
    public abstract class XmlDataHandler
    {
        /// <summary>
        /// Public and static, so a single logger is shared by every subclass.
        /// </summary>
        public static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public XDocument XdocDatafile {get; set; }

        public abstract List<XElement> GetIndkomstSection();

        public abstract string GetPrgDataxmlIdTag();

        public abstract XElement GetSingleOrDefault(List<XElement> xmlDatablok, string keyRallara, string valgtPerson);

        public abstract string SingleFieldValue(XElement singleField);

        public abstract IEnumerable<XElement> GetEjendomme();
    
        public abstract double GetEjendomAndel(XElement xmlEjendom, int person);

        public abstract string GetEjendomNr(XElement ejendom);

        public abstract XElement GetEjendomsFelt(XElement xmlEjendom, string keyRallara, int person);

        public abstract IEnumerable<XElement> GetVirksomhed(int person);

        public abstract double GetVirksomhedAndel(XElement xmlVirksomhed, int person);

        public abstract string GetVirksomhedNr(XElement virksomhed);

        public abstract XElement GetVirksomhedsFelt(XElement xmlVirksomhed, string keyRallara);

        public abstract int GetAntal(IEnumerable<XElement> xml);

        public abstract XElement GetFelt(IEnumerable<XElement> xmlUnderholdsbidrag, int position, string keyRallara);
        
        public abstract IEnumerable<XElement> GetServicefradragRenteudgiftUnderholdsbidrag(string id, string firstXmlId, int person);

        public abstract int GetIndex(IEnumerable<XElement> xml, int idx);

        /// <summary>
        /// Searches the whole document for XmlTagMeta elements carrying a DateFormat attribute. A
        /// second such element makes SingleOrDefault throw.
        /// </summary>
        public string GetDateFormat() {
            XElement meta = XdocDatafile.Descendants(Const.XmlTagMeta).SingleOrDefault(e => e.HasAttributes && e.Attributes("DateFormat").SingleOrDefault() != null);
            
            return meta.Attribute("DateFormat").Value;
        }
        
    }

    /// <summary>
    /// Classic-format reader that relies on fixed element names and ids and keeps positional
    /// indexes unchanged.
    /// </summary>
    public sealed class ClassicXmlDataHandler : XmlDataHandler
    {
        public override string GetPrgDataxmlIdTag()
        {
            return "ClassicId";
        }

        public override List<XElement> GetIndkomstSection()
        {
            // Reads the id attribute of every Section directly, so each Section is expected to
            // carry one. The result may be an empty list.
            var xmlDatablok = XdocDatafile.Descendants("Section").Where(e => e.Attribute(Const.XmlAttributId).Value == "Indkomst").ToList();

            return xmlDatablok;
        }

        public override XElement GetSingleOrDefault(List<XElement> xmlDatablok, string keyRallara, string valgtPerson)
        {
            // A field matches when its id equals keyRallara, when it has no person attribute or
            // one equal to valgtPerson, and when it has no type attribute or type "P". Two such
            // matches make SingleOrDefault throw.
            var xml = xmlDatablok.Descendants("Felt").
                Where(e => e.Attribute(Const.XmlAttributId).Value == keyRallara && (e.Attributes("person").SingleOrDefault() == null || (e.Attributes("person").SingleOrDefault() != null && e.Attribute("person").Value == valgtPerson)) && 
                            (e.Attributes("type").SingleOrDefault() == null || (e.Attributes("type").SingleOrDefault() != null && e.Attribute("type").Value == "P"))).
                SingleOrDefault();
            // Returns null when nothing matches. For example, with valgtPerson "2", a Felt with
            // person="1" is skipped, while one with no person attribute is kept.
            return xml;
        }

        public override string SingleFieldValue(XElement singleField)
        {
            // XElement.Value joins all descendant text, and only outer whitespace is removed.
            return singleField.Value.Trim();
        }

        public override IEnumerable<XElement> GetEjendomme()
        {
            // Unlike GetIndkomstSection, this checks that id exists before reading it, so Sections
            // without an id are skipped. The query is lazy and re-runs on each enumeration.
            return  XdocDatafile.Descendants("Section").Where(e => e.HasAttributes && e.Attributes("id").SingleOrDefault() != null && e.Attribute("id").Value == "Ejendom");
            
        }

        public override double GetEjendomAndel(XElement xmlEjendom, int person)
        {
            double andel = 0;

            XElement andelNode = xmlEjendom.Descendants("Felt").SingleOrDefault(e => e.Attribute("id").Value == "Andel" && e.Attribute("person").Value == Convert.ToString(person));
            if (andelNode != null)
            {
                andel = Convert.ToDouble(andelNode.Value);
            }
            
            return andel;
           
        }

        public override string GetEjendomNr(XElement ejendom) {

            // A single predicate serves both checks. No EjendomsNr field gives "", and two of them
            // make Single throw.
            Func<XElement, bool> func = e => e.Attribute("id").Value == "EjendomsNr";

            if (ejendom.Descendants("Felt").Any(func)) {
                var value = ejendom.Descendants("Felt").Where(func).Single().Value;
                return value;
            }

            return "";
        }

        public override XElement GetEjendomsFelt(XElement xmlEjendom, string keyRallara, int person)
        {
            // Because && binds tighter than ||, a field matches when its id equals keyRallara and
            // it either has no person attribute or has one equal to person. With person 1, a field
            // with person="1" and one without a person attribute, both under the same id, make
            // SingleOrDefault throw.
            var xml = xmlEjendom.Descendants("Felt").
                Where(e => e.Attribute(Const.XmlAttributId).Value == keyRallara && e.Attributes("person").SingleOrDefault() == null ||
                           e.Attribute(Const.XmlAttributId).Value == keyRallara && e.Attributes("person").SingleOrDefault() != null && e.Attribute("person").Value == Convert.ToString(person)). 
                           SingleOrDefault();
            return xml;    
        }


        //------------------------------------------------------------------
        // Virksomhed
        //------------------------------------------------------------------
        public override IEnumerable<XElement> GetVirksomhed(int person)
        {
            // Sections without a person attribute are excluded, so only sections tied to this
            // person number are returned.
            return  XdocDatafile.Descendants("Section").Where(e => e.HasAttributes && 
                                                                  e.Attributes("id").SingleOrDefault() != null && e.Attribute("id").Value == "VirksomhedsRegnskabsoplysninger" && 
                                                                  e.Attributes("person").SingleOrDefault() != null && e.Attribute("person").Value == Convert.ToString(person));
        }

        public override double GetVirksomhedAndel(XElement xmlVirksomhed, int person)
        {
            // Returns 100 for every business and person, whereas GetEjendomAndel reads the share
            // from a field.
            return 100;
        }

        public override XElement GetVirksomhedsFelt(XElement xmlVirksomhed, string keyRallara)
        {
            // Matches on id alone, ignoring person and type attributes. The result is null when no
            // field matches.
            var xml = xmlVirksomhed.Descendants("Felt").
                Where(e => e.Attribute(Const.XmlAttributId).Value == keyRallara). 
                SingleOrDefault();
            return xml;            
        }
      
        //------------------------------------------------------------------
        //  Servicefradrag
        //------------------------------------------------------------------

        public override XElement GetFelt(IEnumerable<XElement> xmlUnderholdsbidrag, int position, string keyRallara) {
            // The position is zero-based, and an out-of-range value makes ElementAt throw
            // ArgumentOutOfRangeException. A lazy sequence is re-enumerated from the start on
            // every call.
            XElement xml = xmlUnderholdsbidrag.ElementAt(position);
            var xmlFelt = xml.Descendants("Felt").
               Where(e => e.Attribute(Const.XmlAttributId).Value == keyRallara).
               SingleOrDefault();

            return xmlFelt;
        }

        public override string GetVirksomhedNr(XElement virksomhed)
        {            
            // The business number is taken from the field with id "0602", and the result is ""
            // when it is absent.
            Func<XElement, bool> func = e => e.Attribute("id").Value == "0602";
            
            if (virksomhed.Descendants("Felt").Any(func)) {
                return virksomhed.Descendants("Felt").Where(func).Single().Value;
            }

            return "";
        }

        public override int GetAntal(IEnumerable<XElement> xml) {
            int i = 0;
            // Counts by full enumeration, so a lazy query passed in is executed once more.
            foreach(XElement e in xml) {
                i++;
            }

            return i;
        }

        public override IEnumerable<XElement> GetServicefradragRenteudgiftUnderholdsbidrag(string id, string firstXmlId, int person) {
           
            // Here id, person and type "P" must all be present and must all match, unlike
            // GetSingleOrDefault, where a missing person or type attribute still passes. The
            // XmlTagSpec children of the single matching field are returned, or an empty sequence
            // when there is no match.
            var xml = XdocDatafile.Descendants("Felt").
                Where(e => e.HasAttributes && e.Attributes("id").SingleOrDefault() != null && e.Attribute("id").Value == id && e.Attributes("person").SingleOrDefault() != null && e.Attribute("person").Value == Convert.ToString(person) &&
                            e.Attributes("type").SingleOrDefault() != null && e.Attribute("type").Value == "P").
                SingleOrDefault();
            if (xml != null) {
                return xml.Descendants(Const.XmlTagSpec);
            }

            return Enumerable.Empty<XElement>();
        }

        /// <summary>
        /// Positions passed to GetFelt are therefore used exactly as given.
        /// </summary>
        public override int GetIndex(IEnumerable<XElement> xml, int idx) { return idx; } //gammel handler kræver ikke offsettet
    }
}
