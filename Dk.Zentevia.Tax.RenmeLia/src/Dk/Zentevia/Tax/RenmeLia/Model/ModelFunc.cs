/*
 * Static helpers that parse captions and composite keys and locate sections in the layout and data
 * XML documents. Caption helpers split on fixed separators or test for fixed substrings. Key
 * helpers treat a key as comma-separated parts; ValidVirkKey checks the three-part shape that the
 * ResolveVirk*FromKey readers index into. Layout getters use Single, so they require exactly one
 * SkemaGruppe with the given name. Data getters return lazy sequences, or an empty sequence when
 * nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using log4net;

namespace Dk.Zentevia.Tax.RenmeLia.Model
{
    public static class ModelFunc
    {
        /// <summary>
        /// Returns the text between the first and second colon, trimmed of spaces and closing
        /// parentheses, so "Firma (SE: 1234)" gives "1234". A caption without a colon throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string ResolveSeNummerFromCaption(string caption)
        {
            return caption.Split(':')[1].Trim(' ', ')');
        }

        /// <summary>
        /// Takes the space-separated word at index (default 1) and converts it with
        /// Convert.ToInt16, so "Ejendom 7 x" gives 7. A non-numeric word throws FormatException, a
        /// value outside -32768..32767 throws OverflowException, and too few words throw
        /// IndexOutOfRangeException. Double spaces produce empty words that shift the index.
        /// </summary>
        public static int ResolveIdFromCaption(string caption, int index = 1)
        {
            return System.Convert.ToInt16(caption.Split(' ')[index]);
        }
        
        /// <summary>
        /// Returns the text after the last comma, or "" when there is no comma: "3,1234,210" gives
        /// "210", and a trailing comma also gives "". ResolveLastIdFromId below does the same.
        /// </summary>
        public static string ResolveVirkFeltFromId(string seAndId)
        {
            var lastCommaIndex = seAndId.LastIndexOf(",", System.StringComparison.Ordinal);
            var value = "";

            if (lastCommaIndex != -1)
            {
                value = seAndId.Substring(lastCommaIndex + 1);
            }

            return value;
        }
        
        public static string ResolveLastIdFromId(string id)
        {
            var lastCommaIndex = id.LastIndexOf(",", System.StringComparison.Ordinal);
            var value = "";

            if (lastCommaIndex != -1)
            {
                value = id.Substring(lastCommaIndex + 1);
            }

            return value;
        }

        /// <summary>
        /// True only for exactly three comma-separated parts, such as "3,1234,210"; "3,1234" and
        /// "3,1234,210,9" fail, while ",," passes with three empty parts. The three readers below
        /// index parts 0 to 2 and throw on a key with fewer parts, so check the key here first.
        /// </summary>
        public static bool ValidVirkKey(string virkKey)
        {
            if (virkKey.Split(',').Length == 3)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Part 0 goes through Convert.ToInt16, so it must be numeric and within short range.
        /// </summary>
        public static int ResolveVirkIdFromKey(string virkKey)
        {
            return System.Convert.ToInt16(virkKey.Split(',')[0]);
        }

        public static string ResolveVirkSenrFromKey(string virkKey)
        {
            return virkKey.Split(',')[1];
        }

        public static string ResolveVirkFeltnrFromKey(string virkKey)
        {
            return virkKey.Split(',')[2];
        }

        /// <summary>
        /// These caption tests are ordinal, case-sensitive substring checks that run independently
        /// of each other. One caption can satisfy several, for example one containing both "(SE"
        /// and "Udenlandsk virksomhed".
        /// </summary>
        public static bool CaptionIsVirk(string caption)
        {
            if (caption.Contains("(SE"))
            {
                return true;
            }

            return false;
        }

        public static bool CaptionIsUdenlandskIndkomstFradrag(string caption)
        {
            if (caption.Contains("Udenlandsk indkomst og fradrag"))
            {
                return true;
            }

            return false;
        }

        public static bool CaptionIsUdenlandskVirksomhed(string caption)
        {
            if (caption.Contains("Udenlandsk virksomhed"))
            {
                return true;
            }

            return false;
        }

        public static bool CaptionIsEjd(string caption)
        {
            if (caption.Contains("(nr"))
            {
                return true;
            }

            return false;
        }

        public static bool CaptionIsServicefradrag(string caption)
        {
            if (caption.Contains("Servicefradrag"))
            {
                return true;
            }

            return false;
        }

        public static bool CaptionIsRenteudgift(string caption)
        {
            if (caption.Contains("Renteudgift"))
            {
                return true;
            }

            return false;
        }

        public static bool CaptionIsUnderholdsbidrag(string caption)
        {
            if (caption.Contains("Bidrag"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds the SkemaGruppe whose name attribute equals skemaGruppe; Single throws
        /// InvalidOperationException when no group or more than one group matches. The
        /// attribute-null test keeps groups without that attribute from throwing on .Value. The
        /// fixed-name getters below work the same way.
        /// </summary>
        public static XElement GetLayoutXml(XDocument doc, string skemaGruppe)
        {
            var layoutSelvangElement = doc
                .Descendants("SkemaGruppe")
                .Single(e => e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null && e.Attribute(Const.XmlAttributName).Value == skemaGruppe);

            return layoutSelvangElement;
        }

        public static XElement GetVirksomhedLayoutXml(XDocument doc)
        {
            var xmlVirksomhedLayoutElement = doc
                .Descendants("SkemaGruppe")
                .Single(e => e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null && e.Attribute(Const.XmlAttributName).Value == "Virksomheder (regnskabsoplysninger)");

            return xmlVirksomhedLayoutElement;
        }

        public static XElement GetUdenlandskIndkomstFradragLayoutXml(XDocument doc)
        {
            var layoutUdenlandskIndkomstFradragElement = doc
                .Descendants("SkemaGruppe")
                .Single(e => e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null && e.Attribute(Const.XmlAttributName).Value == "Udenlandske indkomster og fradrag");
            return layoutUdenlandskIndkomstFradragElement;
        }
        public static XElement GetUdenlandskVirksomhedLayoutXml(XDocument doc)
        {
            var layoutUdenlandskVirksomhedElement = doc
                .Descendants("SkemaGruppe")
                .Single(e => e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null && e.Attribute(Const.XmlAttributName).Value == "Udenlandske virksomheder");
            return layoutUdenlandskVirksomhedElement;
        }

        /// <summary>
        /// Lazily filters Section elements with id VirksomhedsRegnskabsoplysninger and a person
        /// attribute equal to person as text, so "1" matches but "01" does not. The query runs
        /// again against doc on each enumeration.
        /// </summary>
        public static IEnumerable<XElement> GetVirksomhedDataXml(XDocument doc, short person)
        {
            var virksomhedDataSections = doc
                .Descendants("Section")
                .Where(e => e.HasAttributes && e.Attributes("id").SingleOrDefault() != null && e.Attribute("id").Value == "VirksomhedsRegnskabsoplysninger"
                            && e.Attributes("person").SingleOrDefault() != null && e.Attribute("person").Value == System.Convert.ToString(person));

            return virksomhedDataSections;
        }

        public static XElement GetEjendomLayoutXml(XDocument doc)
        {
            var layoutEjendomElement = doc
                .Descendants("SkemaGruppe")
                .Single(e => e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null && e.Attribute(Const.XmlAttributName).Value == "Ejendomme");
            return layoutEjendomElement;
        }

        /// <summary>
        /// Unlike the business sections, these are not filtered by person.
        /// </summary>
        public static IEnumerable<XElement> GetEjendommeDataXml(XDocument doc)
        {
            var ejendommeDataSections = doc
                .Descendants("Section")
                .Where(e => e.HasAttributes && e.Attributes("id").SingleOrDefault() != null && e.Attribute("id").Value == "Ejendom");

            return ejendommeDataSections;
        }



        public static XElement GetServiceFradragLayoutXml(XDocument doc)
        {
            var layoutServiceFradragElement = doc
                .Descendants("SkemaGruppe")
                .Single(e => e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null && e.Attribute(Const.XmlAttributName).Value == "Servicefradrag");

            return layoutServiceFradragElement;
        }

        /// <summary>
        /// Looks for the single Felt with id "0460", this person and type "P", and returns its
        /// XmlTagSpec descendants, or an empty sequence when there is none. More than one match
        /// throws InvalidOperationException from SingleOrDefault. The id is compared as exact text,
        /// so "460" does not match. The Renteudgifter and Underholdsbidrag readers follow the same
        /// pattern with "0485" and "0411".
        /// </summary>
        public static IEnumerable<XElement> GetServiceFradragDataXml(XDocument doc, short person)
        {
            var xmlServiceFradragPersonL = doc
               .Descendants("Felt")
               .SingleOrDefault(e => e.HasAttributes
                                && e.Attributes("id").SingleOrDefault() != null
                                && e.Attribute("id").Value == "0460"
                                && e.Attributes("person").SingleOrDefault() != null
                                && e.Attribute("person").Value == System.Convert.ToString(person)
                                && e.Attributes("type").SingleOrDefault() != null
                                && e.Attribute("type").Value == "P");

            return xmlServiceFradragPersonL != null ? xmlServiceFradragPersonL.Descendants(Const.XmlTagSpec) : Enumerable.Empty<XElement>();
        }

        public static XElement GetRenteudgifterLayoutXml(XDocument doc)
        {
            var layoutRenteudgifterElement = doc
                .Descendants("SkemaGruppe")
                .Single(e => e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null && e.Attribute(Const.XmlAttributName).Value == "Renteudgifter af anden gæld");

            return layoutRenteudgifterElement;
        }

        public static IEnumerable<XElement> GetRenteudgifterDataXml(XDocument doc, short person)
        {
            var xmlRenteudgifterPersonL = doc
               .Descendants("Felt")
               .SingleOrDefault(e => e.HasAttributes
                                && e.Attributes("id").SingleOrDefault() != null
                                && e.Attribute("id").Value == "0485"
                                && e.Attributes("person").SingleOrDefault() != null
                                && e.Attribute("person").Value == System.Convert.ToString(person)
                                && e.Attributes("type").SingleOrDefault() != null
                                && e.Attribute("type").Value == "P");

            return xmlRenteudgifterPersonL != null ? xmlRenteudgifterPersonL.Descendants(Const.XmlTagSpec) : Enumerable.Empty<XElement>();
        }

        public static XElement GetUnderholdsbidragLayoutXml(XDocument doc)
        {
            var layoutUnderholdsbidragElement = doc
                .Descendants("SkemaGruppe")
                .Single(e => e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null && e.Attribute(Const.XmlAttributName).Value == "Underholdsbidrag");

            return layoutUnderholdsbidragElement;
        }

        public static IEnumerable<XElement> GetUnderholdsbidragDataXml(XDocument doc, short person)
        {
            var xmlUnderholdsbidragPersonL = doc
               .Descendants("Felt")
               .SingleOrDefault(e => e.HasAttributes
                                && e.Attributes("id").SingleOrDefault() != null
                                && e.Attribute("id").Value == "0411"
                                && e.Attributes("person").SingleOrDefault() != null
                                && e.Attribute("person").Value == System.Convert.ToString(person)
                                && e.Attributes("type").SingleOrDefault() != null
                                && e.Attribute("type").Value == "P");

            return xmlUnderholdsbidragPersonL != null ? xmlUnderholdsbidragPersonL.Descendants(Const.XmlTagSpec) : Enumerable.Empty<XElement>();
        }
    }
}
