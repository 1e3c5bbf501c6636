/*
 * Pulls SE numbers, ids and field numbers out of display captions and comma-separated keys, and
 * classifies captions by case-sensitive substrings. It also locates the XML elements for the
 * virksomhed, ejendom, servicefradrag, renteudgift and underholdsbidrag groups. Each group has a
 * layout getter that selects one SkemaGruppe by its name attribute and a data getter that returns
 * matching Section or Felt elements. Layout getters throw unless exactly one group matches, while
 * data getters may return an empty sequence. ValidVirkKey checks the three-part shape that the
 * ResolveVirk...FromKey methods index into.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace dk.rallara.renmelia.Model {
    public static class ModelFunc {
        ///<summary>
        ///              Felt headerCaption
        ///   =============================================
        ///   virksomhed   Virksomheden (010) (SE: 1234)
        ///   ejendom      Ejendom, adresse (nr: 010-0010)
        ///
        ///   id
        ///   =============================================
        ///   0718         (0718) Se på det CVR/SE-nr...
        ///</summary>
        public static string ResolveSeNummerFromCaption(string caption) {
            //Hent seNr fra virksomhedens navn.
            //Virksomheden (010) (SE: 1234) 
            //bliver til 
            //1234
            string seNr = caption.Split(':')[1];
            // Takes the text between the first and second colon, then strips spaces and closing
            // parentheses: " 1234)" becomes "1234". A caption without a colon throws
            // IndexOutOfRangeException.
            string nr = seNr.Trim(' ', ')');
            return nr;
        }
        public static int ResolveIdFromCaption(string caption) {
            // The second space-separated token must be a plain integer in Int16 range, otherwise
            // FormatException or OverflowException; "X 0718 Y" gives 718.
            string nr = caption.Split(' ')[1];
            return Convert.ToInt16(nr);
        }

        public static string ResolveVirkFeltFromId(string seAndId) {
            // Returns the text after the last comma, or an empty string when there is none;
            // "3,1234,0718" gives "0718" and "3,1234," gives "". ResolveLastIdFromId works the
            // same way.
            int startIndex = seAndId.LastIndexOf(",");
            string id = "";
            
                if (startIndex != -1) {
                    id = seAndId.Substring(startIndex + 1);
                }
            return id;
        }

        public static string ResolveLastIdFromId(string id) {
            int startIndex = id.LastIndexOf(",");
            string newId = "";
            if (startIndex != -1) {
                newId = id.Substring(startIndex + 1);
            }
            return newId;
        }
        public static bool ValidVirkKey(string virkKey) {
            // Exactly three parts are required: "a,b" and "a,b,c,d" are invalid, and an empty
            // string splits into one part.
            string[] virkKeyspl = virkKey.Split(',');
            if (virkKeyspl.Length == 3) {
                return true;
            }
            return false;
        }
        public static int ResolveVirkIdFromKey(string virkKey) {
            // For "3,1234,0718" the three resolvers give 3, "1234" and "0718"; a key with fewer
            // parts throws IndexOutOfRangeException.
            return Convert.ToInt16(virkKey.Split(',')[0]);
        }
        public static string ResolveVirkSenrFromKey(string virkKey) {
            return virkKey.Split(',')[1];
        }
        public static string ResolveVirkFeltnrFromKey(string virkKey) {
            return virkKey.Split(',')[2];
        }
        public static bool CaptionIsVirk(string caption) {
            // The CaptionIs checks are independent substring tests, so one caption can satisfy
            // several of them.
            if (caption.Contains("(SE")) {
                return true;
            }
            return false;
        }
        public static bool CaptionIsEjd(string caption) {
            if (caption.Contains("(nr")) {
                return true;
            }
            return false;
        }

        public static bool CaptionIsServicefradrag(string caption) {
            if (caption.Contains("Servicefradrag")) {
                return true;
            }
            return false;
        }
        public static bool CaptionIsRenteudgift(string caption) {
            if (caption.Contains("Renteudgift")) {
                return true;
            }
            return false;
        }

        public static bool CaptionIsUnderholdsbidrag(string caption) {
            if (caption.Contains("Bidrag")) {
                return true;
            }
            return false;
        }

        public static XElement GetVirksomhedLayoutXml(XDocument doc) {
            // The HasAttributes and SingleOrDefault guards skip groups without the name attribute
            // before .Value is read; Single then demands exactly one group with that exact name.
            return (from e in doc.Descendants("SkemaGruppe")
                          where e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null && e.Attribute(Const.XmlAttributName).Value == "Virksomheder (regnskabsoplysninger)" 
                          select e).Single();
        }
        public static System.Collections.Generic.IEnumerable<XElement> GetVirksomhedDataXml(XDocument doc, short person) {
            // The query is deferred and re-runs on each enumeration; person is compared as text,
            // so "1" matches person 1 but "01" does not.
            return from e in doc.Descendants("Section")
                   where e.HasAttributes && e.Attributes("id").SingleOrDefault() != null && e.Attribute("id").Value == "VirksomhedsRegnskabsoplysninger" && e.Attributes("person").SingleOrDefault() != null && e.Attribute("person").Value == Convert.ToString(person)
                   select e;
        }



        public static XElement GetEjendomLayoutXml(XDocument doc) {
            return (from e in doc.Descendants("SkemaGruppe")
                    where e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null  && e.Attribute(Const.XmlAttributName).Value == "Ejendomme"
                    select e).Single();
        }

        public static System.Collections.Generic.IEnumerable<XElement> GetEjendommeDataXml(XDocument doc) {
            // Unlike the other data getters, this one does not filter by person.
            return from e in doc.Descendants("Section")
                   where e.HasAttributes && e.Attributes("id").SingleOrDefault() != null && e.Attribute("id").Value == "Ejendom"
                   select e;
        }

        public static XElement GetServiceFradragLayoutXml(XDocument doc) {
            return (from e in doc.Descendants("SkemaGruppe")
                    where e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null  && e.Attribute(Const.XmlAttributName).Value == "Servicefradrag"
                    select e).Single();
        }

        public static System.Collections.Generic.IEnumerable<XElement> GetServiceFradragDataXml(XDocument doc, short person) {
            // Finds the one Felt with id "0460", the given person and type "P"; more than one
            // match throws, and none yields an empty sequence instead of null.
            XElement elm = (from e in doc.Descendants("Felt")
                            where e.HasAttributes 
                                    && e.Attributes("id").SingleOrDefault() != null && e.Attribute("id").Value == "0460"
                                    && e.Attributes("person").SingleOrDefault() != null && e.Attribute("person").Value == Convert.ToString(person)
                                    && e.Attributes("type").SingleOrDefault() != null && e.Attribute("type").Value == "P"
                            select e).SingleOrDefault();
            if (elm != null)
                return elm.Descendants(Const.XmlTagSpec);

            return Enumerable.Empty<XElement>();
        }

        public static XElement GetRenteudgifterLayoutXml(XDocument doc) {
            return (from e in doc.Descendants("SkemaGruppe")
                    where e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null && e.Attribute(Const.XmlAttributName).Value == "Renteudgifter af anden gæld"
                    select e).Single();
        }

        public static System.Collections.Generic.IEnumerable<XElement> GetRenteudgifterDataXml(XDocument doc, short person) {
            // Same pattern as GetServiceFradragDataXml, with field id "0485".
            XElement elm = (from e in doc.Descendants("Felt")
                            where e.HasAttributes && e.Attributes("id").SingleOrDefault() != null && e.Attribute("id").Value == "0485"
                                    && e.Attributes("person").SingleOrDefault() != null && e.Attribute("person").Value == Convert.ToString(person)
                                    && e.Attributes("type").SingleOrDefault() != null && e.Attribute("type").Value == "P"
                            select e).SingleOrDefault();
            if (elm != null)
                return elm.Descendants(Const.XmlTagSpec);

            return Enumerable.Empty<XElement>();
        }

        public static XElement GetUnderholdsbidragLayoutXml(XDocument doc) {
            return (from e in doc.Descendants("SkemaGruppe")
                    where e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null && e.Attribute(Const.XmlAttributName).Value == "Underholdsbidrag"
                    select e).Single();
        }

        public static System.Collections.Generic.IEnumerable<XElement> GetUnderholdsbidragDataXml(XDocument doc, short person) {
            // Same pattern again, with field id "0411".
            XElement elm = (from e in doc.Descendants("Felt")
                            where e.HasAttributes && e.Attributes("id").SingleOrDefault() != null && e.Attribute("id").Value == "0411"
                                    && e.Attributes("person").SingleOrDefault() != null && e.Attribute("person").Value == Convert.ToString(person)
                                    && e.Attributes("type").SingleOrDefault() != null && e.Attribute("type").Value == "P"
                            select e).SingleOrDefault();
            if (elm != null)
                return elm.Descendants(Const.XmlTagSpec);

            return Enumerable.Empty<XElement>();
        }
    }
}
