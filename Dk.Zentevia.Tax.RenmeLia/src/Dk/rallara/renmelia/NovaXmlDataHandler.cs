/*
 * Reads tax data from a Nova-format XML document (XdocDatafile) for the shared XmlDataHandler
 * interface. Forms are elements named Const.NovaTagForm and fields are elements named
 * Const.NovaTagField. Both are matched by their name attribute, and field values are read from the
 * value attribute. Keys shaped "FORM,FIELD" locate single fields, with '#' replaced by the person
 * number. Property and business forms are found by a name prefix, and the rows of a table are
 * counted or indexed through the field that ApFun.GetNovaMustField returns for it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows;
using System.Linq;

namespace dk.rallara.renmelia
{
    public sealed class NovaXmlDataHandler : XmlDataHandler
    {
        public override string GetPrgDataxmlIdTag()
        {
            return "NovaId";
        }

        public override List<XElement> GetIndkomstSection()
        {
            // Every "Data" element anywhere in the document is returned, in document order.
            List<XElement> list = XdocDatafile.Descendants("Data").Select(e => e).ToList();
            return list;
        }


        private string getForm( string s)
        {
            // Returns the text before the first comma, for example "F1" for "F1,Felt#". It returns
            // "" when there is no comma or the comma comes first.
            int ix = s.IndexOf(",");
            if (ix > 0)
            {
                return s.Substring(0, ix);
            }
            return "";
        }
        private static string getField(string s, string person)
        {
            string retval = s;
            int ix = retval.IndexOf(",");
            // The prefix is cut off only when the comma is at index 2 or later, so "A,x" is left
            // whole.
            if (ix > 1)
            {
                retval = retval.Substring(ix + 1);
            }
            ix = retval.IndexOf("#");
            // When the first '#' is past index 0, every '#' is replaced, so "F1,Felt#" with person
            // "2" gives "Felt2".
            if (ix > 0)
            {
                retval = retval.Replace("#", person);
            }
            return retval;
        }
        /*************************************************************************/
        /*  find et element ud fra et nummer og en facet                         */
        /*************************************************************************/
        public override XElement GetSingleOrDefault(List<XElement> xmlDatablok, string keyRallara, string valgtPerson)
        {
            XElement item = null;
            // A key without a comma gives form "", which matches only forms whose name attribute
            // is "".
            string form = getForm(keyRallara);
            XElement getTable = null;
            Func<XElement, bool> isForm = (e) =>
                {
                    return e.Attribute(Const.XmlAttributName).Value == form;
                };
            // Descendants is searched beneath every element in the list. Single throws if two
            // forms share the same name.
            if (xmlDatablok.Descendants(Const.NovaTagForm).Any(isForm))
            {
                getTable = xmlDatablok.Descendants(Const.NovaTagForm).Where(isForm).Single();
            }
            if (getTable != null)
            {
                string getByName = getField(keyRallara, valgtPerson);
                // Returns null when the field is absent and throws if the name occurs twice in the
                // form.
                XElement getItem = getTable.Descendants(Const.NovaTagField).SingleOrDefault(e => e.Attribute(Const.XmlAttributName).Value == getByName);
                item = getItem;
            }
            return item;
        }

        public override string SingleFieldValue(XElement singleField)
        {
            // Returns the trimmed value, or null with a debug log entry when the value attribute
            // is missing.
            if (singleField.Attribute(Const.XmlAttributValue) != null)
            {
                string value = singleField.Attribute(Const.XmlAttributValue).Value;
                return value.Trim();
            }
            log.Debug("XML felt har ingen value parameter: " + singleField.ToString());
            return null;
        }


        public override IEnumerable<XElement> GetVirksomhed(int person)
        {
            // The query is deferred and runs each time it is enumerated. Forms without a name
            // attribute are filtered out before the prefix test.
            return XdocDatafile.Descendants(Const.NovaTagForm)
                       .Where(e => e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null && e.Attribute(Const.XmlAttributName).Value.StartsWith("VIRKREGNOPL"));
        }

        public override IEnumerable<XElement> GetEjendomme()
        {
            return XdocDatafile.Descendants(Const.NovaTagForm).Where(e => e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null && e.Attribute(Const.XmlAttributName).Value.StartsWith("EJENDOMMEINPUT"));
        }

        public override double GetEjendomAndel(XElement xmlEjendom, int person)
        {
            double val = 0;
            string getByName = "1:EjerAndel_" + Convert.ToString(person);
            XElement getItem = xmlEjendom.Descendants(Const.NovaTagField).SingleOrDefault(e => e.Attribute(Const.XmlAttributName).Value == getByName);
            if (getItem != null)
            {
                val = Convert.ToDouble(getItem.Attribute(Const.XmlAttributValue).Value);
            }
            return val;
        }

        public override double GetVirksomhedAndel(XElement xmlVirksomhed, int person)
        {
            string getByName;
            double val = 0;
            // Person 1 reads "1:Person1" and any other number reads "1:Person2". The share is all
            // or nothing: 100 when the value equals Const.XmlTrueValue, otherwise 0, and 0 also
            // when the field is absent.
            if (person == 1)
            {
                getByName = "1:Person1";
            }
            else
            {
                getByName = "1:Person2";
            }
            XElement getItem = xmlVirksomhed.Descendants(Const.NovaTagField).SingleOrDefault(e => e.Attribute(Const.XmlAttributName).Value == getByName);
            if (getItem != null)
            {
                if (getItem.Attribute(Const.XmlAttributValue).Value == Const.XmlTrueValue)
                {
                    val = 100;
                }
                else
                {
                    val = 0;
                }
            }
            return val;
        }

        public override string GetEjendomNr(XElement ejendom)
        {
            Func<XElement, bool> getByName = e => e.Attribute(Const.XmlAttributName).Value == "1:EjendomsNr";
            // Returns the "1:EjendomsNr" value, or "" when the field is absent. Single throws if
            // the field appears more than once.
            if (ejendom.Descendants(Const.NovaTagField).Any(getByName))
            {
                return ejendom.Descendants(Const.NovaTagField).Where(getByName).Single().Attribute(Const.XmlAttributValue).Value;
            }
            else
            {
                return "";
            }
        }

        public override string GetVirksomhedNr(XElement virksomhed)
        {
            Func<XElement, bool> getByName = e => e.Attribute(Const.XmlAttributName).Value == "1:CvrNummer";
            // Same lookup as GetEjendomNr, using the "1:CvrNummer" field.
            if (virksomhed.Descendants(Const.NovaTagField).Any(getByName))
            {
                return virksomhed.Descendants(Const.NovaTagField).Where(getByName).Single().Attribute(Const.XmlAttributValue).Value;
            }
            else
            {
                return "";
            }
        }

        public override XElement GetEjendomsFelt(XElement xmlEjendom, string keyRallara, int person)
        {
            // The field name is the text after the first '.'. With no '.', IndexOf returns -1, so
            // the whole key is used.
            int ix = keyRallara.IndexOf('.');

            string feltNavn = keyRallara.Substring(ix + 1, keyRallara.Length - ix - 1);

            // Each '#' becomes the first character of the person number, so "X.1:Andel_#" with
            // person 2 gives "1:Andel_2".
            char chPerson = Convert.ToString(person)[0];
            feltNavn = feltNavn.Replace('#', chPerson);

            Func<XElement, bool> getNodes = e => e.Attribute(Const.XmlAttributName).Value == feltNavn;
            if (xmlEjendom.Descendants(Const.NovaTagField).Any(getNodes))
            {
                return xmlEjendom.Descendants(Const.NovaTagField).SingleOrDefault(getNodes);
            }
            else
            {
                return null;
            }
        }

        public override XElement GetVirksomhedsFelt(XElement xmlVirksomhed, string keyRallara)
        {
            // Uses the same lookup as for properties, with the person number fixed at 1.
            return GetEjendomsFelt(xmlVirksomhed, keyRallara, 1);
        }

        /*************************************************************************/
        /*  under underholdsbidrag indberettes selve bidraget (felter) i det      */
        /*  blok der heedder 'Aegteskab' eller 'Oevrige bidrag'                  */
        /*  ved registrering skal der haandteres to bloks                        */
        /*  Denne variant henter felter i en delmngde af alle blokkene           */
        /*************************************************************************/
        public override XElement GetFelt(IEnumerable<XElement> xmlUnderholdsbidrag, int position, string keyRallara)
        {
            // Only the first element of the sequence is searched, and ElementAt throws on an empty
            // sequence. keyRallara is compared as given, without any '#' replacement.
            XElement que = xmlUnderholdsbidrag.ElementAt<XElement>(0);
            return que.Descendants(Const.NovaTagField).SingleOrDefault(e => e.Attribute(Const.XmlAttributName).Value == keyRallara);
        }
        /*************************************************************************/
        /*  antallet af indtastede rkker i z294 tabellen                         */
        /*************************************************************************/
        public override int GetAntal(IEnumerable<XElement> xml)
        {
            int count = 0;
            // An empty sequence returns 0 before the must-field lookup, which reads the first
            // element.
            if (xml.Count<XElement>() > 0)
            {
                string mustField = ApFun.GetNovaMustField(xml.First<XElement>());
                if (mustField != "")
                {

                    // Elements looks only at direct field children of each element in the
                    // sequence.
                    foreach (XElement xEl in xml.Elements(Const.NovaTagField))
                    {
                        if (xEl.Attributes(Const.XmlAttributName).SingleOrDefault() != null)
                        {
                            string name = xEl.Attribute(Const.XmlAttributName).Value;
                            // A name such as "1:2:Beloeb" becomes "2:Beloeb" after the first two
                            // characters are dropped. The number before ':' is then the row index
                            // and the rest is the field name.
                            name = name.Substring(2);

                            int ix = name.IndexOf(":");
                            if (ix > 0)
                            {
                                // Convert.ToInt16 throws if the text before ':' is not a number.
                                int idx = Convert.ToInt16(name.Substring(0, ix));
                                string nm = name.Substring(ix + 1);

                                if (nm == mustField)
                                {
                                    name = xEl.Attribute(Const.XmlAttributValue).Value;
                                    double res;
                                    bool parsedOk = Double.TryParse(name, out res);
                                    // A row counts only when its must-field value parses as a
                                    // number above zero in the current culture. For example,
                                    // "1500" counts, while "0" or "abc" do not.
                                    if (parsedOk && res > 0)
                                    {
                                        count++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return count;
        }

        public override int GetIndex(IEnumerable<XElement> xml, int idx)
        {
            int index = -1;

            // Unlike GetAntal, this method calls First without checking for an empty sequence, so
            // the sequence must hold at least one element.
            string mustField = ApFun.GetNovaMustField(xml.First<XElement>());
            int count = 0;
            if (mustField != "")
            {

                foreach (XElement xEl in xml.Elements(Const.NovaTagField))
                {
                    if (xEl.Attributes(Const.XmlAttributName).SingleOrDefault() != null)
                    {
                        string name = xEl.Attribute(Const.XmlAttributName).Value;
                        name = name.Substring(2);

                        int ix = name.IndexOf(":");
                        if (ix > 0)
                        {
                            int idx1 = Convert.ToInt16(name.Substring(0, ix));
                            string nm = name.Substring(ix + 1);

                            if (nm == mustField)
                            {
                                name = xEl.Attribute(Const.XmlAttributValue).Value;
                                double res;
                                bool parsedOk = Double.TryParse(name, out res);
                                if (parsedOk && res > 0)
                                {
                                    // Qualifying rows are numbered in document order starting at
                                    // 0. With qualifying row indexes 0, 2 and 5, idx 1 returns 2.
                                    // If there are fewer qualifying rows, the result stays -1.
                                    if (idx == count)
                                    {
                                        index = idx1;
                                    }
                                    count++;
                                }
                            }
                        }
                    }
                }
            }
            return index;
        }

        public override IEnumerable<XElement> GetServicefradragRenteudgiftUnderholdsbidrag(string id, string firstXmlId, int person)
        {
            string xmlId = ApFun.StringBefore(firstXmlId, '.');

            string form = ApFun.StringBefore(xmlId, ',');
            // Every '#' in the field part is replaced by the person number, for example "Felt#"
            // with person 1 becomes "Felt1".
            string field = ApFun.StringAfter(xmlId, ',').Replace("#", Convert.ToString(person));


            string specElement = "";
            Func<XElement, bool> getForm = e =>
            {
                return e.Attribute(Const.XmlAttributName).Value == form;
            };
            // The form is looked up by its exact name. SingleOrDefault throws if the name occurs
            // on more than one form.
            if (XdocDatafile.Descendants(Const.NovaTagForm).Any(getForm))
            {
                var tmpEl = XdocDatafile.Descendants(Const.NovaTagForm).SingleOrDefault(getForm);
                Func<XElement, bool> getField = e =>
                {
                    return e.Attribute(Const.XmlAttributName).Value == field;
                };
                if (tmpEl.Descendants(Const.NovaTagField).Any(getField))
                {
                    tmpEl = tmpEl.Descendants(Const.NovaTagField).SingleOrDefault(getField);
                    // The field's spec attribute names another form, which holds the detail
                    // blocks.
                    if (tmpEl.Attributes(Const.XmlAttributSpec).SingleOrDefault() != null)
                    {
                        specElement = tmpEl.Attribute(Const.XmlAttributSpec).Value;
                    }
                }
                if (specElement != "")
                {

                    // Returns every form whose name equals the spec value. The query is deferred
                    // and runs each time it is enumerated.
                    var query =
                        XdocDatafile.Descendants(Const.NovaTagForm)
                        .Where(
                        e => e.HasAttributes && e.Attributes(Const.XmlAttributName).SingleOrDefault() != null &&
                        e.Attribute(Const.XmlAttributName).Value == specElement);


                    return query;

                }

            }
            // An empty sequence is returned when the form, the field or its spec attribute is
            // missing, or when the spec value is empty.
            return Enumerable.Empty<XElement>();
        }
    }
}
