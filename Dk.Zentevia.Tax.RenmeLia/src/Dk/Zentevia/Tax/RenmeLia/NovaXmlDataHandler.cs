/*
 * Reads values from a Nova-layout data XML held in the inherited XdocDatafile, whose FORM elements
 * contain FIELD elements identified by their "name" attribute. Lookup keys arrive as strings such
 * as "FORM,1:Felt_#" or "FORM,1:Felt.1:Sub_#"; helpers split off the form and field parts and
 * replace "#" with the person number before matching names. Group methods return FORM elements
 * whose name starts with a fixed prefix, and callers pass one of those forms to the share, number
 * and field methods. GetAntal and GetIndex apply the same must-field filter, so a count from one
 * matches the ordinals the other accepts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;

namespace Dk.Zentevia.Tax.RenmeLia
{
    public sealed class NovaXmlDataHandler : XmlDataHandler
    {

        public override string GetPrgDataxmlIdTag()
        {
            return "NovaId";
        }

        public override List<XElement> GetIndkomstSection()
        {
            return XdocDatafile.Descendants("Data").Select(e => e).ToList();
        }


        /// <summary>
        /// Returns the text before the first comma, e.g. "ABC,1:X" gives "ABC"; returns "" when
        /// there is no comma or the comma is the first character.
        /// </summary>
        private string getForm(string s)
        {
            // få forms navnet
            int n = s.IndexOf(",");
            if (n > 0)
            {
                return s.Substring(0, n);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Drops the form part only when the comma is at index 2 or later, so a comma at index 0 or
        /// 1 leaves the whole string; then every "#" becomes the person text, e.g. "ABC,1:Felt_#"
        /// with "2" gives "1:Felt_2". A "#" at index 0 is not replaced.
        /// </summary>
        private static string getField(string s, string person)
        {
            // få fields navnet
            string res = s;
            int n = res.IndexOf(",");
            if (n > 1)
                res = res.Substring(n + 1);
            // check for markering af fællesskab
            n = res.IndexOf("#");
            if (n > 0)
            {
                res = res.Replace("#", person);
            }
            return res;
        }

        /// <summary>
        /// Returns null when the form or the field is absent. Single throws if two FORMs share the
        /// name, and reading .Value throws if any FORM or FIELD scanned lacks a name attribute.
        /// </summary>
        public override XElement GetSingleOrDefault(List<XElement> xmlDatablok, string keyRallara, string valgtPerson)
        {
            XElement singleField = null;
            string form = getForm(keyRallara);
            XElement xmlF = null;
            Func<XElement, bool> where = e => e.Attribute(Const.XmlAttributName).Value == form;
            if (xmlDatablok.Descendants(Const.NovaTagForm).Any(where))
            {
                xmlF = xmlDatablok.Descendants(Const.NovaTagForm).Where(where).Single();
            }
            if (xmlF != null)
            {
                string field = getField(keyRallara, valgtPerson);
                singleField = xmlF.Descendants(Const.NovaTagField).SingleOrDefault(e => e.Attribute(Const.XmlAttributName).Value == field);
            }
            return singleField;
        }

        /// <summary>
        /// Value is trimmed; a FIELD without a value attribute is logged at debug level and yields
        /// null, so callers must handle null.
        /// </summary>
        public override string SingleFieldValue(XElement singleField)
        {
            if (singleField.Attribute(Const.XmlAttributValue) != null)
            {
                return singleField.Attribute(Const.XmlAttributValue).Value.Trim();
            }
            else
            {
                XmlDataHandler.log.Debug("XML felt har ingen value parameter: " + singleField.ToString());
                return null;
            }
        }

        /// <summary>
        /// The query is lazy and re-reads XdocDatafile on each enumeration; the
        /// Attributes(...).SingleOrDefault check skips FORMs without a name attribute before Value
        /// is read.
        /// </summary>
        public override IEnumerable<XElement> GetVirksomhed(int person)
        {
            return XdocDatafile.Descendants(Const.NovaTagForm).Where(e =>
                    e.HasAttributes
                    && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null
                    && e.Attribute(Const.XmlAttributName).Value.StartsWith("VIRKREGNOPL")
                );
        }

        public override IEnumerable<XElement> GetEjendomme()
        {
            return XdocDatafile.Descendants(Const.NovaTagForm).Where(e =>
                    e.HasAttributes
                    && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null
                    && e.Attribute(Const.XmlAttributName).Value.StartsWith("EJENDOMMEINPUT")
                );
        }

        public override IEnumerable<XElement> GetUdenlandskIndkomstFradragVirk()
        {
            return XdocDatafile.Descendants(Const.NovaTagForm).Where(e =>
                e.HasAttributes
                && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null
                && e.Attribute(Const.XmlAttributName).Value.StartsWith("INPUTUDLINDK")
            );
        }

        /// <summary>
        /// True only when the "1:PersonNummer" value is exactly "1" for person 1 or "2" for person
        /// 2; any other person number, value or a missing field gives false.
        /// </summary>
        public override bool GetUdenlandskAndel(XElement xmlUdenlandsk, int person)
        {
            bool ret = false;
            string key = "1:PersonNummer";
            XElement element = xmlUdenlandsk.Descendants(Const.NovaTagField)
                    .SingleOrDefault(e => e.Attribute(Const.XmlAttributName).Value == key);
            if (element != null)
            {
                if (person == 1 && element.Attribute(Const.XmlAttributValue).Value == "1")
                    ret = true;
                if (person == 2 && element.Attribute(Const.XmlAttributValue).Value == "2")
                    ret = true;
            }
            return ret;
        }

        public override double GetEjendomAndel(XElement xmlEjendom, int person)
        {
            double ret = 0;
            string key = "1:EjerAndel_" + Convert.ToString(person);
            XElement element = xmlEjendom.Descendants(Const.NovaTagField)
                    .SingleOrDefault(e => e.Attribute(Const.XmlAttributName).Value == key);
            if (element != null)
            {
                ret = Convert.ToDouble(element.Attribute(Const.XmlAttributValue).Value);
            }
            return ret;
        }

        /// <summary>
        /// An unparseable value is swallowed and left as 0, so only a value that converts to
        /// exactly 2 returns true.
        /// </summary>
        public override bool GetEjendomToFamiliehusBenyttelseskode2(XElement xmlEjendom, int person)
        {
            bool ret = false;
            string key = "1:ToFamiliehusBenyttelseskode";
            XElement element = xmlEjendom.Descendants(Const.NovaTagField)
                    .SingleOrDefault(e => e.Attribute(Const.XmlAttributName).Value == key);
            if (element != null)
            {
                int value = 0;
                try
                {
                    value = Convert.ToInt32(element.Attribute(Const.XmlAttributValue).Value);
                }
                catch (Exception)
                {
                }
                ret = value == 2;
            }
            return ret;
        }

        /// <summary>
        /// Any person other than 1 reads "1:Person2". A value of exactly "True" gives a 100 share,
        /// anything else or a missing field gives 0.
        /// </summary>
        public override double GetVirksomhedAndel(XElement xmlVirksomhed, int person)
        {
            string key;
            double ret = 0;
            if (person == 1)
            {
                key = "1:Person1";
            }
            else
            {
                key = "1:Person2";
            }
            XElement element = xmlVirksomhed.Descendants(Const.NovaTagField)
                    .SingleOrDefault(e => e.Attribute(Const.XmlAttributName).Value == key);
            if (element != null)
            {
                if (element.Attribute(Const.XmlAttributValue).Value == Const.XmlTrueValue)
                    ret = 100;
                else
                    ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Returns "" when there is no "1:EjendomsNr" field; Single throws if the form holds that
        /// field twice.
        /// </summary>
        public override string GetEjendomNr(XElement ejendom)
        {
            Func<XElement, bool> where = e => (e.Attribute(Const.XmlAttributName)).Value == "1:EjendomsNr";
            if (ejendom.Descendants(Const.NovaTagField).Any(where))
            {
                return ejendom.Descendants(Const.NovaTagField).Where(where).Single().Attribute(Const.XmlAttributValue).Value;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// An absent "1:Dansk" field defaults to true; a present one is true only for the exact
        /// text "True".
        /// </summary>
        public override bool GetEjendomDanish(XElement ejendom)
        {
            Func<XElement, bool> where = e => (e.Attribute(Const.XmlAttributName)).Value == "1:Dansk";
            if (ejendom.Descendants(Const.NovaTagField).Any(where))
            {
                return ejendom.Descendants(Const.NovaTagField).Where(where).Single().Attribute(Const.XmlAttributValue).Value == "True";
            }
            else
            {
                return true;
            }
        }

        public override string GetVirksomhedNr(XElement virksomhed)
        {
            Func<XElement, bool> where = e => (e.Attribute(Const.XmlAttributName)).Value == "1:CvrNummer";
            if (virksomhed.Descendants(Const.NovaTagField).Any(where))
            {
                return virksomhed.Descendants(Const.NovaTagField).Where(where).Single().Attribute(Const.XmlAttributValue).Value;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Takes the text after the first '.', or the whole key when there is none (IndexOf gives
        /// -1, so Substring starts at 0). Only the first character of the person number replaces
        /// '#', e.g. "EJ,1:X.1:Andel_#" with person 2 gives "1:Andel_2", and person 12 would give
        /// '1'.
        /// </summary>
        public override XElement GetEjendomsFelt(XElement xmlEjendom, string keyRallara, int person)
        {
            int i = keyRallara.IndexOf('.');
            string fieldname = keyRallara.Substring(i + 1, keyRallara.Length - i - 1);
            fieldname = fieldname.Replace('#', Convert.ToString(person)[0]);
            Func<XElement, bool> where = e => e.Attribute(Const.XmlAttributName).Value == fieldname;
            if (xmlEjendom.Descendants(Const.NovaTagField).Any(where))
            {
                return xmlEjendom.Descendants(Const.NovaTagField).SingleOrDefault(where);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reuses the property lookup with person 1, so any '#' in the key becomes '1'.
        /// </summary>
        public override XElement GetVirksomhedsFelt(XElement xmlVirksomhed, string keyRallara)
        {
            return GetEjendomsFelt(xmlVirksomhed, keyRallara, 1);
        }

        public override XElement GetFelt(IEnumerable<XElement> xmlUnderholdsbidrag, int position, string keyRallara)
        {
            // Searches only the first element of the sequence; ElementAt(0) throws when the
            // sequence is empty.
            return xmlUnderholdsbidrag.ElementAt(0).Descendants(Const.NovaTagField).SingleOrDefault(e => e.Attribute(Const.XmlAttributName).Value == keyRallara);
        }

        public override int GetAntal(IEnumerable<XElement> xml)
        {
            int ret = 0;
            if (xml.Count() > 0)
            {
                // Only rows whose must field holds a positive number are counted, so empty or zero
                // rows in the group do not add to the total.
                string xmlMustField = ApFun.GetNovaMustField(xml.First());
                // kontroll af must feltet er nødvendig for at sikre en korrekt tæller.
                if (xmlMustField != "")
                {
                    string s;
                    double d;
                    // Elements here reads the direct FIELD children of every element in the
                    // sequence.
                    foreach (var item in xml.Elements(Const.NovaTagField))
                    {
                        // check at name atributted findes
                        if (item.Attributes(Const.XmlAttributName).SingleOrDefault() != null)
                        {
                            s = item.Attribute(Const.XmlAttributName).Value;
                            // Names look like "1:3:Belob": dropping two characters gives
                            // "3:Belob", the part before ':' is the row index and the rest is
                            // compared to the must field. Names shorter than two characters make
                            // Substring throw, and a non-numeric index makes Convert.ToInt16
                            // throw.
                            s = s.Substring(2);
                            int a = s.IndexOf(":");
                            if (a > 0)
                            {
                                Int16 idx = Convert.ToInt16(s.Substring(0, a));
                                if (s.Substring(a + 1) == xmlMustField)
                                {
                                    s = item.Attribute(Const.XmlAttributValue).Value;
                                    if (double.TryParse(s, out d))
                                    {
                                        if (d > 0) ret = ret + 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Maps a zero-based ordinal among qualifying rows to the row index written in the field
        /// name, or -1 when there are fewer rows. E.g. must values 0, 5, 3 at rows 1, 2, 3: idx 0
        /// gives 2, idx 1 gives 3. First throws on an empty sequence.
        /// </summary>
        public override int GetIndex(IEnumerable<XElement> xml, int idx)
        {
            int retIdx = -1;
            string xmlMustField = ApFun.GetNovaMustField(xml.First());
            string s;
            double d;
            Int16 curIdx;
            int curCounter = 0;
            // kontroll af must feltet er nødvendig for at sikre en korrekt tæller.
            if (xmlMustField != "")
            {
                foreach (var item in xml.Elements(Const.NovaTagField))
                {
                    // check at name atributted findes
                    if (item.Attributes(Const.XmlAttributName).SingleOrDefault() != null)
                    {
                        s = item.Attribute(Const.XmlAttributName).Value;
                        s = s.Substring(2);
                        int a = s.IndexOf(":");
                        if (a > 0)
                        {
                            curIdx = Convert.ToInt16(s.Substring(0, a));
                            if (s.Substring(a + 1) == xmlMustField)
                            {
                                s = item.Attribute(Const.XmlAttributValue).Value;
                                if (double.TryParse(s, out d))
                                {
                                    if (d > 0)
                                    {
                                        // The counter advances only on qualifying rows, matching
                                        // GetAntal, so idx values from 0 to GetAntal-1 resolve to
                                        // a row.
                                        if (idx == curCounter)
                                            retIdx = curIdx;
                                        curCounter++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return retIdx;
        }

        /// <summary>
        /// Splits firstXmlId with ApFun into form name and field name, inserting the person number
        /// for "#". If that field carries a spec attribute, its value names other FORMs and all
        /// FORMs with exactly that name are returned; otherwise the result is empty.
        /// </summary>
        public override IEnumerable<XElement> GetServicefradragRenteudgiftUnderholdsbidrag(string id, string firstXmlId, int person)
        {
            // find form og field navn
            string formAndField = ApFun.StringBefore(firstXmlId, '.');
            string formName = ApFun.StringBefore(formAndField, ',');
            string fieldName = ApFun.StringAfter(formAndField, ',').Replace("#", Convert.ToString(person));
            string specElement = "";
            // check for felt med spec attribut - denne erstatter det type 1 i zentevia.pck filen
            Func<XElement, bool> xmlFormWhere = e => e.Attribute(Const.XmlAttributName).Value == formName;
            if (XdocDatafile.Descendants(Const.NovaTagForm).Any(xmlFormWhere))
            {
                // SingleOrDefault throws if more than one FORM carries the form name; the
                // preceding Any check ensures xmlForm is not null here.
                var xmlForm = XdocDatafile.Descendants(Const.NovaTagForm).Where(xmlFormWhere).SingleOrDefault();
                Func<XElement, bool> xmlFieldWhere = e => e.Attribute(Const.XmlAttributName).Value == fieldName;
                if (xmlForm.Descendants(Const.NovaTagField).Any(xmlFieldWhere))
                {
                    var xmlField = xmlForm.Descendants(Const.NovaTagField).Where(xmlFieldWhere).SingleOrDefault();
                    if (xmlField.Attributes(Const.XmlAttributSpec).SingleOrDefault() != null)
                    {
                        specElement = xmlField.Attribute(Const.XmlAttributSpec).Value;
                    }
                }

            }
            // hvis Spec attribut attributen er udfyldt
            if (specElement != "")
            {
                // hent de data der er defineret i Spec attribut attributen
                return XdocDatafile.Descendants(Const.NovaTagForm).Where(e =>
                        e.HasAttributes
                        && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null
                        && e.Attribute(Const.XmlAttributName).Value == specElement
                    );
            }

            return Enumerable.Empty<XElement>();
        }
    }
}
