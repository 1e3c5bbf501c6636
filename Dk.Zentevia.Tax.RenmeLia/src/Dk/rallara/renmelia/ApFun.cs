/*
 * Reformats numeric strings with German digit grouping and reads integer column settings from
 * resource strings. It also cuts text before or after a separator, turns yes/no into codes, and
 * reads field values or field names from XML elements. Finally, it decides which unmapped field
 * keys get a logged warning. The methods share no state and can be called in any order.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Xml.Linq;
using log4net;

namespace dk.rallara.renmelia {
    public static class ApFun {
        public static string DecimalSeparator(string value) {
            try {
                Double test = 0;
                if (Double.TryParse(value, out test)) {
                    // TryParse uses the current culture; a parsed number is rounded to no decimals
                    // and grouped with the de-DE separator, e.g. "1234567" becomes "1.234.567".
                    return String.Format(new CultureInfo("de-DE"), "{0:N0}", test);
                } else {
                    // Text that does not parse comes back trimmed; a null value fails here and
                    // leaves through the catch, which keeps the original exception only as message
                    // text.
                    return value.Trim();
                }
            } catch (Exception ex) {
                throw new Exception(value+" kan ikke behandles i DecimalSeparator (Exception: "+ex+")");
            }
        }
        /// <summary>
        /// The column getters parse resource strings with Convert.ToInt32, so a non-numeric
        /// resource throws FormatException on every call.
        /// </summary>
        public static int GetColumnTidligereSelvangivet() {
            return Convert.ToInt32(Properties.Resources.columnTidligereSelvangivet);
        }
        public static int GetColumnKonteret() {
            return Convert.ToInt32(Properties.Resources.columnKonteret);
        }
        public static int GetColumnKonteretWidth() {
            return Convert.ToInt32(Properties.Resources.columnKonteretWidts);
        }
        public static int GetColumnTidligereSelvangivetWidth() {
            return Convert.ToInt32(Properties.Resources.columnTidligereSelvangivetWidth);
        }
        public static string StringBefore(string s, char c) {
            // pos > 0 treats a separator at index 0 like a missing one: StringBefore("ab:c", ':')
            // gives "ab", while ":c" and "abc" both give an empty string; StringAfter follows the
            // same rule.
            int pos = s.IndexOf(c);
            if (pos > 0) {
                return s.Substring(0, pos);
            } else {
                return "";
            }
        }
        public static string StringAfter(string s, char c) {
            int pos = s.IndexOf(c);
            if (pos > 0) {
                return s.Substring(pos + 1);
            } else {
                return "";
            }
        }
        /// <summary>
        /// Returns true only when intIndikator is absent from falseValues, so an empty array gives
        /// true; 0 with {0, -1} gives false.
        /// </summary>
        public static bool ValueSpecifid(int intIndikator, int[] falseValues) {
            bool result = false;
            foreach (int i in falseValues) {
                if (intIndikator == i) {
                    result = true;
                }
            }

            if (result) {
                return false;
            } else {
                return true;
            }


        }
        public static string GetVirkSeNr(XElement virksomhed) {
            // No match gives an empty string, but two matching Felt elements make Single throw;
            // every Felt needs an id attribute, as .Value is read unchecked.
            if (virksomhed.Descendants("Felt").Any(e => e.Attribute("id").Value == "0602")) {
                return virksomhed.Descendants("Felt").Where(e => e.Attribute("id").Value == "0602").Single().Value;
            } else {
                return "";
            }
        }
        public static string GetEjdNr(XElement ejendom) {
            if (ejendom.Descendants("Felt").Any(e => e.Attribute("id").Value == "EjendomsNr")) {
                return ejendom.Descendants("Felt").Where(e => e.Attribute("id").Value == "EjendomsNr").Single().Value;
            } else {
                return "";
            }
        }
        /// <summary>
        /// Only the exact, case-sensitive "Ja" maps to "1"; "ja", empty and null all give "2".
        /// </summary>
        public static string JaNejTo21(string strJaNej) {
            string JaNejTo21 = "";
             switch (strJaNej){
                 case "Ja":
                     JaNejTo21 = "1";
                     break;
                 default:
                     JaNejTo21 = "2";
                     break;
            }
             return JaNejTo21;
        }
        public static string GetNovaMustField(XElement xml)
        {
            string strMustField = "";
            string strID = "";
            // A missing name attribute leaves the result empty; otherwise the first matching
            // prefix picks the field name, e.g. an id starting "UNDERSPECSERVICE" gives
            // "BeloebExMoms".
            if (xml.Attributes(Const.XmlAttributName).SingleOrDefault() != null)
            {
                strID = xml.Attribute(Const.XmlAttributName).Value.ToString();
                if (strID.StartsWith("UNDERSPECGAELD"))
                    strMustField = "BetaltBeloeb";
                else if (strID.StartsWith("UNDERSPECSERVICE"))
                    strMustField = "BeloebExMoms";
                else if (strID.StartsWith("UNDERSPECUNDERHOLD"))
                    strMustField = "SamletBelob";
                else
                    strMustField = "";
            }

            return strMustField;
        }
        /// <summary>
        /// Non-Nova keys starting with "temp" are skipped silently, "065" is never logged, and any
        /// other key logs one warning.
        /// </summary>
        public static void WarnIgnoreField(ILog log, string fieldKey, bool isNova) {
            // disse felter findes ikke på side 3 og derfor ignoreres meddelelserne for disse
            if (isNova || !fieldKey.StartsWith("temp")) {
                // Felt 065 ignoreres pga.: side 4 i bilag 8, desuden udskrives skema A ikke på nova
                if (fieldKey.Equals("065"))
                    return;

                log.Warn("Følgende felt/id er ikke blevet mappet: " + fieldKey);
            }
        }
    }
}
