/*
 * Static helpers with no shared state: lenient number conversion, German-culture number
 * formatting, column positions and widths read from resource strings, lookups of single Felt
 * values in XElement trees, mapping of Ja/Nej answers and attribute prefixes to codes or field
 * names, a warning for unmapped fields, and an AddRange extension for any ICollection. None of the
 * methods call each other, so they can be used in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Dk.Zentevia.Tax.RenmeLia
{
    using System.Collections;
    using System.Globalization;

    public static class ApFun
    {
        /// <summary>
        /// Returns integer value, or -1 on failure.
        /// </summary>
        /// <param name="valueOrNull"></param>
        /// <returns></returns>
        public static int AsIntegerOrMinusOne(string valueOrNull)
        {
            if (valueOrNull == null) return -1;
            // Any string that Convert.ToInt32 rejects, such as "4.2" or a value beyond the Int32
            // range, is caught and yields -1, so a genuine input of "-1" gives the same result as
            // a failure.
            try
            {
                return Convert.ToInt32(valueOrNull);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Parses with the current culture, then formats with de-DE: "1234" gives "1.234,00" when
        /// withdec is true and "1.234" otherwise. Text that does not parse is returned trimmed, and
        /// a null value fails on Trim and is rethrown with the value in the message.
        /// </summary>
        public static string DecimalSeparator(string value, bool withdec=false)
        {
            try
            {
                var number = 0.0;
                var result = double.TryParse(value, out number);
                if (result)
                {
                    if (withdec)
                    {
                        return string.Format(new CultureInfo("de-DE"), "{0:N2}", number);
                    }
                    else
                    {
                        return string.Format(new CultureInfo("de-DE"), "{0:N0}", number);
                    }
                }
                else
                    return value.Trim();
            }
            catch (Exception error)
            {
                throw new Exception(value + " kan ikke behandles i DecimalSeparator (Exception: " + error + ")");
            }
        }

        /// <summary>
        /// Each column getter converts a resource string with Convert.ToInt32, so a non-numeric
        /// resource throws FormatException on every call.
        /// </summary>
        public static int GetColumnTidligereSelvangivet()
        {
            return Convert.ToInt32(Properties.Resources.columnTidligereSelvangivet);
        }

        public static int GetColumnKonteret()
        {
            return Convert.ToInt32(Properties.Resources.columnKonteret);
        }


        public static int GetColumnKonteretWidth()
        {
            return Convert.ToInt32(Properties.Resources.columnKonteretWidts);
        }

        public static int GetColumnTidligereSelvangivetWidth()
        {
            return Convert.ToInt32(Properties.Resources.columnTidligereSelvangivetWidth);
        }


        /// <summary>
        /// ("12-34", '-') gives "12"; when c is missing or is the first character, IndexOf returns
        /// -1 or 0 and the result is empty.
        /// </summary>
        public static string StringBefore(string s, char c)
        {
            int n1 = s.IndexOf(c);
            if (n1 > 0)
                return s.Substring(0, n1);
            return "";
        }

        /// <summary>
        /// ("12-34", '-') gives "34"; as in StringBefore, a c that is missing or at index 0 gives
        /// an empty string.
        /// </summary>
        public static string StringAfter(string s, char c)
        {
            int n1 = s.IndexOf(c);
            if (n1 > 0)
                return s.Substring(n1 + 1);
            return "";
        }

        /// <summary>
        /// Returnerer false hvis indikatoren er en af de angivne værdier, ellers true.
        /// </summary>
        /// <param name="intIndikator"></param>
        /// <param name="falseValues"></param>
        /// <returns></returns> 
        public static bool ValueSpecifid(int intIndikator, params int[] falseValues)
        {
            var falseSw = false; ;
            // With no falseValues the result is true; ValueSpecifid(3, 0, 3) is false.
            foreach (var indikator in falseValues)
            {
                if (intIndikator == indikator)
                    falseSw = true;
            }

            if (falseSw) return false;
            return true;

        }


        /// <summary>
        /// Hvis SE-NR ikke findes i xml, returneres tom tekst "".
        /// Find virksomhedens se-nr 
        /// </summary>
        /// <param name="virksomhed"></param>
        /// <returns></returns>
        public static string GetVirkSeNr(XElement virksomhed)
        {
            // Every Felt descendant needs an id attribute, or the predicate throws
            // NullReferenceException; Single throws if more than one Felt matches.
            Func<XElement, bool> virkSeNrIdPredicate = e => e.Attribute("id").Value == "0602";
            if (virksomhed.Descendants("Felt").Any(virkSeNrIdPredicate))
                return virksomhed.Descendants("Felt").Where(virkSeNrIdPredicate).Single().Value;
            return "";
        }



        /// <summary>
        /// Hvis Ejendomsnr ikke findes i xml, returneres tom tekst "".
        /// Find ejendomsnr i xml.
        /// </summary>
        /// <param name="ejendom"></param>
        /// <returns></returns>
        public static string GetEjdNr(XElement ejendom)
        {
            // The same rules as GetVirkSeNr apply: every Felt needs an id, and at most one may
            // have the id EjendomsNr.
            Func<XElement, bool> ejdNrPredicate = e => e.Attribute("id").Value == "EjendomsNr";
            if (ejendom.Descendants("Felt").Any(ejdNrPredicate))
                return ejendom.Descendants("Felt").Where(ejdNrPredicate).Single().Value;
            return "";
        }


        public static string JaNejTo21(string strJaNej)
        {
            var rValue = "";

            // Only the exact, case-sensitive "Ja" maps to "1"; "ja", "Nej", null and any other
            // text map to "2".
            if (strJaNej != null && strJaNej == "Ja")
                rValue = "1";
            else
                rValue = "2";

            return rValue;
        }

        #region "Skatteydernes egettilføjelse"

        public static string GetNovaMustField(XElement xml)
        {
            var retval = "";
            var attribute = "";

            // Prefixes are tested in order; a missing attribute or an unknown prefix returns an
            // empty string.
            if (xml.Attributes(Const.XmlAttributName).SingleOrDefault() != null)
            {
                attribute = xml.Attribute(Const.XmlAttributName).Value.ToString();
                if (attribute.StartsWith("UNDERSPECGAELD"))
                    retval = "BetaltBeloeb";
                else if (attribute.StartsWith("UNDERSPECSERVICE"))
                    retval = "BeloebExMoms";
                else if (attribute.StartsWith("UNDERSPECUNDERHOLD"))
                    retval = "SamletBelob";
                else
                    retval = "";
            }
            return retval;
        }
        //Logs a warning for fields that are not mapped
        public static void WarnIgnoreField(log4net.ILog log, string fieldKey, bool isNova)
        {
            // A warning is logged unless the key is "065", or the field is not Nova and its key
            // starts with "temp". For example, "temp1" warns only when isNova is true. With isNova
            // false, a null key throws on StartsWith.
            if (isNova || !fieldKey.StartsWith("temp"))
            {
                if (fieldKey != "065")
                {
                    log.Warn("Følgende felt/id er ikke blevet mappet: " + fieldKey);
                }
            }
        }
        #endregion



        /// <summary>
        /// Items are added one at a time in enumeration order; whether duplicates are kept depends
        /// on the target's Add.
        /// </summary>
        public static void AddRange<T>(this ICollection<T> target, IEnumerable<T> source)
        {
            if (target == null)
                throw new ArgumentNullException("target");
            if (source == null)
                throw new ArgumentNullException("source");

            foreach (var element in source)
                target.Add(element);
        }

    }

}
