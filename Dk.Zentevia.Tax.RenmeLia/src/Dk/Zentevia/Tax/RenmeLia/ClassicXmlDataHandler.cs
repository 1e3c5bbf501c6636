namespace Dk.Zentevia.Tax.RenmeLia
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    public sealed class ClassicXmlDataHandler : XmlDataHandler
    {
        public override string GetPrgDataxmlIdTag()
        {
            return "ClassicId";
        }

        /// <summary>
        /// Leverer den eller de sektioner med id = Indkomst i XdocDatafile.
        /// </summary>
        public override List<XElement> GetIndkomstSection()
        {
            // Every Section must have the id attribute, otherwise Value throws; an empty list
            // means no income section.
            var xml = (from section in XdocDatafile.Descendants("Section")
                       where section.Attribute(Const.XmlAttributId).Value == "Indkomst"
                       select section).ToList<XElement>();
            return xml;
        }

        /// <summary>
        /// Get single element in local view e.g. Section with Id = Uddannelse or felt inside a section e.g. Legacy felt 5016
        /// </summary>
        public override XElement GetSingleOrDefault(List<XElement> xmlDatablok, string keyRallara, string valgtPerson)
        {
            // A Felt without a person attribute matches any person, and one without a type
            // attribute counts as type "P". More than one match throws.
            var single = (from e in xmlDatablok.Descendants("Felt")
                          where e.Attribute(Const.XmlAttributId).Value == keyRallara
                            && (e.Attributes("person").SingleOrDefault() == null || (e.Attributes("person").SingleOrDefault() != null
                            && e.Attribute("person").Value == valgtPerson))
                            
                            && (e.Attributes("type").SingleOrDefault() == null || (e.Attributes("type").SingleOrDefault() != null
                            && e.Attribute("type").Value == "P"))
                          select e).SingleOrDefault();
            return single;
        }

        public override string SingleFieldValue(XElement singleField)
        {
            // Only surrounding whitespace is removed; a null field throws.
            return singleField.Value.Trim();
        }

        #region Ejendom

        /// <summary>
        /// Leverer den eller de sektioner med id = Ejendom i XdocDatafile.
        /// </summary>
        public override IEnumerable<XElement> GetEjendomme()
        {
            IEnumerable<XElement> xml = from e in XdocDatafile.Descendants("Section")
                                              where e.HasAttributes
                                                && e.Attributes("id").SingleOrDefault() != null
                                                && e.Attribute("id").Value == "Ejendom"
                                              select e;
            
            return xml;
        }

        /// <summary>
        /// Leverer ejendoms andelen afhængigt af hvilken person det drejer sig om.
        /// Andelsprocenten er talfeltet med id=Andel.
        /// </summary>
        public override double GetEjendomAndel(XElement xmlEjendom, int person)
        {
            double andel = 0.0;

            // Every Felt under the property must carry both id and person attributes, otherwise
            // reading Value throws NullReferenceException.
            XElement dataElemAndel = xmlEjendom.Descendants("Felt").SingleOrDefault(
                e => e.Attribute("id").Value == "Andel" &&
                e.Attribute("person").Value == Convert.ToString(person));

            // Missing share field yields 0, not 100; only one Felt per person may match or
            // SingleOrDefault throws.
            if (dataElemAndel != null)
            {
                andel = Convert.ToDouble(dataElemAndel.Value);
            }

            return andel;
        }

        /// <summary>
        /// Leverer ejendomsnummer i feltet med id=EjendomsNr
        /// </summary>
        public override string GetEjendomNr(XElement ejendom)
        {
            Func<XElement, bool> p = e => e.Attribute("id").Value == "EjendomsNr";
            // The query runs twice; a second field with id EjendomsNr makes Single throw, and an
            // absent one yields an empty string.
            if (ejendom.Descendants("Felt").Any(p))
            {
                return ejendom.Descendants("Felt").Where(p).Single().Value;
            }
            return "";
        }

        /// <summary>
        /// Leverer XElement med en ejendoms felt afhængigt af felt- navn
        /// </summary>
        public override XElement GetEjendomsFelt(XElement xmlEjendom, string keyRallara, int person)
        {
            // A field without a person attribute is shared and matches every person; a
            // person-specific field matches only that person. Having both for the same id throws.
            return xmlEjendom.Descendants("Felt").SingleOrDefault(e =>
              (e.Attribute(Const.XmlAttributId).Value == keyRallara && e.Attributes("person").SingleOrDefault() == null)
              || (e.Attribute(Const.XmlAttributId).Value == keyRallara && e.Attributes("person").SingleOrDefault() != null
              && e.Attribute("person").Value == Convert.ToString(person))
              );
        }

        /// <summary>
        /// The classic layout has no usage code, no country flag and no foreign sections: every
        /// property is Danish and shown by its share alone, and there is no foreign income.
        /// </summary>
        public override bool GetEjendomToFamiliehusBenyttelseskode2(XElement xmlEjendom, int person)
        {
            return false;
        }

        public override bool GetEjendomDanish(XElement ejendom)
        {
            return true;
        }

        public override IEnumerable<XElement> GetUdenlandskIndkomstFradragVirk()
        {
            return Enumerable.Empty<XElement>();
        }

        public override bool GetUdenlandskAndel(XElement xmlUdenlandsk, int person)
        {
            return false;
        }

        #endregion

        #region Virksomhed

        public override IEnumerable<XElement> GetVirksomhed(int person)
        {
            // Only sections tagged with the given person are returned; a business section without
            // a person attribute is never included.
            IEnumerable<XElement> xml = from e in XdocDatafile.Descendants("Section")
                                              where e.HasAttributes
                                                && e.Attributes("id").SingleOrDefault() != null
                                                && e.Attribute("id").Value == "VirksomhedsRegnskabsoplysninger"
                                                && (e.Attributes("person").SingleOrDefault() != null
                                                && e.Attribute("person").Value == Convert.ToString(person))
                                              select e;
            return xml;
        }

        public override double GetVirksomhedAndel(XElement xmlVirksomhed, int person)
        {
            // Business share is always 100 percent in this layout, whatever the section or person.
            return 100.00;
        }

        /// <summary>
        /// Leverer XElement med en virksomheds felt afhængigt af felt- navn
        /// </summary>
        public override XElement GetVirksomhedsFelt(XElement xmlVirksomhed, string keyRallara)
        {
            return xmlVirksomhed.Descendants("Felt").SingleOrDefault(e => e.Attribute(Const.XmlAttributId).Value == keyRallara);
        }
        #endregion

        /// <summary>
        /// Leverer en XElement med et felt i sektionen på den angivne position afhængigt af feltets navn.
        /// </summary>
        public override XElement GetFelt(IEnumerable<XElement> xmlUnderholdsbidrag, int position, string keyRallara)
        {
            // ElementAt throws if position is not less than the number of sections; the position
            // is zero-based.
            XElement sektion = xmlUnderholdsbidrag.ElementAt(position);
            return sektion.Descendants("Felt").SingleOrDefault(e => e.Attribute(Const.XmlAttributId).Value == keyRallara);
        }

        /// <summary>
        /// Leverer et virksomhedsnummer i feltet med id=0602.
        /// </summary>
        public override string GetVirksomhedNr(XElement virksomhed)
        {
            Func<XElement, bool> p = e => e.Attribute("id").Value == "0602";
            // Same rule as for property numbers: absent gives an empty string, duplicates throw.
            if (virksomhed.Descendants("Felt").Any(p))
            {
                return virksomhed.Descendants("Felt").Where(p).Single().Value;
            }
            return "";
        }

        /// <summary>
        /// Leverer en tæller med antal elementer i en collection.
        /// </summary>
        public override int GetAntal(IEnumerable<XElement> xml)
        {
            int i = 0;
            // Counting enumerates the whole sequence, so lazy queries such as GetEjendomme are
            // evaluated again each time.
            foreach (var element in xml)
            {
                i++;
            }
            return i;
        }

        public override IEnumerable<XElement> GetServicefradragRenteudgiftUnderholdsbidrag(string id, string firstXmlId, int person)
        {
            // The Felt must have id, person and type "P" all present; more than one such Felt in
            // the whole file throws.
            XElement sektion = XdocDatafile.Descendants("Felt").SingleOrDefault(e => e.HasAttributes
                                && e.Attributes("id").SingleOrDefault() != null
                                && e.Attribute("id").Value == id
                                && e.Attributes("person").SingleOrDefault() != null
                                && e.Attribute("person").Value == Convert.ToString(person)
                                && e.Attributes("type").SingleOrDefault() != null
                                && e.Attribute("type").Value == "P"
                                );
            if (sektion != null)
            {
                return sektion.Descendants(Const.XmlTagSpec);
            }
            // Returns an empty sequence rather than null when no matching Felt exists, so callers
            // can enumerate directly.
            return Enumerable.Empty<XElement>();

        }

        public override int GetIndex(IEnumerable<XElement> xml, int idx)
        {
            // The index is passed through unchanged in this layout.
            return idx;
        }
    }
}
