/*
 * Base class for reading prefilled tax data from an XML document held in XdocDatafile. Subclasses
 * supply the format-specific lookups for the income section, properties, businesses, foreign
 * income and repeated blocks, including share fractions and field values per person. GetDateFormat
 * is the only concrete member and reads the date format from the document's meta element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Dk.Zentevia.Tax.RenmeLia.Model;

namespace Dk.Zentevia.Tax.RenmeLia
{
    public abstract class XmlDataHandler
    {
        /// <summary>
        /// One static logger, named after XmlDataHandler, is shared by every subclass.
        /// </summary>
        public static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Must be loaded before GetDateFormat or any lookup is called.
        /// </summary>
        public XDocument XdocDatafile { get; set; }

        public abstract List<XElement> GetIndkomstSection();

        public abstract string GetPrgDataxmlIdTag();

        public abstract XElement GetSingleOrDefault(List<XElement> xmlDatablok, string keyRallara, string valgtPerson);

        public abstract string SingleFieldValue(XElement singleField);

        public abstract IEnumerable<XElement> GetEjendomme();

        public abstract double GetEjendomAndel(XElement xmlEjendom, int person);

        public abstract bool GetEjendomToFamiliehusBenyttelseskode2(XElement xmlEjendom, int person);

        public abstract string GetEjendomNr(XElement ejendom);

        public abstract bool GetEjendomDanish(XElement ejendom);

        public abstract XElement GetEjendomsFelt(XElement xmlEjendom, string keyRallara, int person);

        public abstract IEnumerable<XElement> GetVirksomhed(int person);

        public abstract double GetVirksomhedAndel(XElement xmlVirksomhed, int person);

        public abstract string GetVirksomhedNr(XElement virksomhed);

        public abstract XElement GetVirksomhedsFelt(XElement xmlVirksomhed, string keyRallara);

        public abstract IEnumerable<XElement> GetUdenlandskIndkomstFradragVirk();

        public abstract bool GetUdenlandskAndel(XElement xmlUdenlandsk, int person);

        public abstract int GetAntal(IEnumerable<XElement> xml);

        public abstract XElement GetFelt(IEnumerable<XElement> xmlUnderholdsbidrag, int position, string keyRallara);

        public string GetDateFormat()
        {
            // Requires exactly one meta element carrying a DateFormat attribute. Two such elements
            // make SingleOrDefault throw, and none leaves metaInformation null, so the next line
            // throws.
            XElement metaInformation = XdocDatafile.Descendants(Const.XmlTagMeta).SingleOrDefault(
                    e => e.HasAttributes && e.Attributes("DateFormat").SingleOrDefault() != null);

            return
           (metaInformation.Attribute("DateFormat").Value);
        }

        public abstract IEnumerable<XElement> GetServicefradragRenteudgiftUnderholdsbidrag(
            string id,
            string firstXmlId,
            int person);

        public abstract int GetIndex(IEnumerable<XElement> xml, int idx);
    }
}
