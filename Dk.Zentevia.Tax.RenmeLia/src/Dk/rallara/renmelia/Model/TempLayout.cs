using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using log4net;

namespace dk.rallara.renmelia.Model
{
    /// <summary>
    /// Builds a temporary layout file with one form copy per maintenance payment, interest expense,
    /// home service, property and business of the person. The First* names record the first copy's
    /// name so it can be selected later. Each stays "" when its section is dropped.
    /// </summary>
    class TempLayout
    {
        public string FirstEjendom = "";
        public string FirstVirk = "";
        public string FirstServicefradrag = "";
        public string FirstRenteudgift = "";
        public string FirstUnderholdsbidrag = "";
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private ProgramParams _info;

        public TempLayout(ProgramParams info)
        {
            _info = info;
        }

        /// <summary>
        /// For each section the first "Skema" in the section is used as a template. It is cloned
        /// per entry and then removed. A section with no entries is removed entirely. Only the
        /// layout document is saved; xmlDataFile is loaded but never read.
        /// </summary>
        public void CreateTempLayoutFile()
        {
            var layoutFile = XDocument.Load(_info.LayoutFile);
            var xmlDataFile = XDocument.Load(_info.XmlDataFile);
            int number;

            var subLayout = ModelFunc.GetUnderholdsbidragLayoutXml(layoutFile);
            number = 0;
            // Two lookups are used. If the "0411.BidragType" key finds nothing, the longer
            // INPUTDKINDKSLUT path is tried as a fallback. The same pattern repeats for 0485 and
            // 0460.
            var xmlNodes = _info.XmlDataHandler.GetServicefradragRenteudgiftUnderholdsbidrag("0411", "0411.BidragType",
                                                                                    _info.Person);

            number = _info.XmlDataHandler.GetAntal(xmlNodes);
            if(number == 0)
            {
                xmlNodes = _info.XmlDataHandler.GetServicefradragRenteudgiftUnderholdsbidrag("0411", "INPUTDKINDKSLUT:1,1:Felt411_#.1:#:BidragType", _info.Person);
                number = _info.XmlDataHandler.GetAntal(xmlNodes);
            }

            if (number > 0)
            {
                Log.Info("ParseData antal underholdsbidrag: " + number);

                var i = 1;
                for (int j = 0; j < number; j++)
                {
                    Log.Info("ParseData renteudgifter: " + i);
                    var newNode =
                        new XElement(
                                    subLayout.Descendants("Skema").FirstOrDefault());
                    // Adds a 1-based number to the template name, so "X" becomes "X 1", "X 2" and
                    // so on.
                    newNode.Attribute(Const.XmlAttributName).Value =
                        string.Format("{0} {1}", newNode.Attribute(Const.XmlAttributName).Value, i);

                    if (FirstUnderholdsbidrag == "")
                    {
                        FirstUnderholdsbidrag = newNode.Attribute(Const.XmlAttributName).Value;
                    }

                    foreach (var element in newNode.Descendants("Felt"))
                    {
                        // Prefixes each field Id with the entry number, so Id "411" in the second
                        // copy becomes "2,411". This keeps field Ids unique across copies.
                        element.Element("Id").SetValue(i + "," + element.Element("Id").Value);
                    }

                    // Each copy is appended after the template. Removing the first Skema
                    // afterwards therefore removes the template and not a copy.
                    subLayout.Add(newNode);

                    i++;
                }

                subLayout.Descendants("Skema").First().Remove();
            }
            else
            {
                subLayout.Remove();
            }

            //***************************************************************************************
            //            * Renteudgifter
            //***************************************************************************************

            var subLayout2 = ModelFunc.GetRenteudgifterLayoutXml(layoutFile);
            number = 0;

            var xmlNodes3 = _info.XmlDataHandler.GetServicefradragRenteudgiftUnderholdsbidrag("0485", "0485.RenteudgiftType",
                                                                                     _info.Person);
            number = _info.XmlDataHandler.GetAntal(xmlNodes3);

            if (number == 0)
            {
                xmlNodes3 = _info.XmlDataHandler.GetServicefradragRenteudgiftUnderholdsbidrag("0485", "INPUTDKINDKSLUT:1,1:Felt485_#.1:#:RenteudgiftType", _info.Person);
                number = _info.XmlDataHandler.GetAntal(xmlNodes3);
            }

            if (number > 0)
            {
                Log.Info("ParseData antal renteudgifter: " + number);

                var i = 1;
                for (int j = 0; j < number; j++)
                {
                    Log.Info("ParseData renteudgifter: " + i);
                    var newNode = new XElement(subLayout2.Descendants("Skema").FirstOrDefault());
                    newNode.Attribute(Const.XmlAttributName).Value = string.Format("{0} {1}", newNode.Attribute(Const.XmlAttributName).Value, i);

                    if (FirstRenteudgift == "")
                    {
                        FirstRenteudgift = newNode.Attribute(Const.XmlAttributName).Value;
                    }
                    
                    foreach (var element in newNode.Descendants("Felt"))
                    {
                        element.Element("Id").SetValue(i + "," + element.Element("Id").Value);
                    }
                    
                    subLayout2.Add(newNode);

                    i++;
                }

                subLayout2.Descendants("Skema").First().Remove();
            }
            else
            {
                subLayout2.Remove();
            }

            //***************************************************************************************
            //            * Serviceudgifter
            //***************************************************************************************


            var subLayout3 = ModelFunc.GetServiceFradragLayoutXml(layoutFile);
            number = 0;

            var xmlNodes2 = _info.XmlDataHandler.GetServicefradragRenteudgiftUnderholdsbidrag("0460", "0460.BoligType",
                                                                                     _info.Person);
            number = _info.XmlDataHandler.GetAntal(xmlNodes2);
            
            if (number == 0)
            {
                xmlNodes2 = _info.XmlDataHandler.GetServicefradragRenteudgiftUnderholdsbidrag("0460", "INPUTDKINDKSLUT:1,1:Felt460Brutto_#.1:#:BoligType", _info.Person);
                number = _info.XmlDataHandler.GetAntal(xmlNodes2);
            }

            if (number > 0)
            {
                Log.Info("ParseData antal servicefradrag: " + number);

                var i = 1;
                for (int j = 0; j < number; j++)
                {
                    Log.Info("ParseData servicefradrag: " + i);
                    var newNode = new XElement(subLayout3.Descendants("Skema").FirstOrDefault());
                    newNode.Attribute(Const.XmlAttributName).Value = string.Format("{0} {1}", newNode.Attribute(Const.XmlAttributName).Value, i);

                    if (FirstServicefradrag == "")
                    {
                        FirstServicefradrag = newNode.Attribute(Const.XmlAttributName).Value;
                    }
 
                    foreach (var element in newNode.Descendants("Felt"))
                    {
                        element.Element("Id").SetValue(i + "," + element.Element("Id").Value);
                    }
 
                    subLayout3.Add(newNode);

                    i++;
                }

                subLayout3.Descendants("Skema").First().Remove();
            }
            else
            {
                subLayout3.Remove();
            }

            //***************************************************************************************
            //            * Ejendomme
            //***************************************************************************************

            var subLayout4 = ModelFunc.GetEjendomLayoutXml(layoutFile);


            var xmlNodes4 = _info.XmlDataHandler.GetEjendomme();
            // i2 counts only properties the person owns a share of. It stays 1 if there are none.
            var i2 = 1;
            if (xmlNodes4.Any())
            {
                Log.Info("ParseData antal ejendomme: " + xmlNodes4.Count() + " (Obs. endnu ikke tjek på ejerandel!)");

                foreach (var xmlNode in xmlNodes4)
                {
                    Log.Info("ParseData ejendom: " + i2);
                    var andel = _info.XmlDataHandler.GetEjendomAndel(xmlNode, _info.Person);
                    if (andel > 0)
                    {
                        var ejendomsNummer = _info.XmlDataHandler.GetEjendomNr(xmlNode);
                        Log.Info("Ejendomsandel eksisterer");

                        var newNode = new XElement(subLayout4.Descendants("Skema").FirstOrDefault());
                        // The property number is added to the name, for example "X 2 (nr.: 17)".
                        newNode.Attribute(Const.XmlAttributName).Value = string.Format("{0} {1} (nr.: {2})", newNode.Attribute(Const.XmlAttributName).Value, i2, ejendomsNummer);

                        if (FirstEjendom == "")
                        {
                            FirstEjendom = newNode.Attribute(Const.XmlAttributName).Value;
                        }
 
                        foreach (var element in newNode.Descendants("Felt"))
                        {
                            // Ids become "entryNo,propertyNo,Id", for example "2,17,100".
                            element.Element("Id").SetValue(i2+ "," + ejendomsNummer + "," + element.Element("Id").Value);
                        }
 
                        subLayout4.Add(newNode);

                        i2++;
                    }
                }

                // Removes the template even when no copy was added. The i2 check below then drops
                // the now empty section.
                subLayout4.Descendants("Skema").First().Remove();
            }

            // Covers both no properties and properties with no share for this person.
            if(i2 == 1)
            {
                subLayout4.Remove();
            }

            //***************************************************************************************
            //            * Virksomheder
            //***************************************************************************************

            var subLayout5 = ModelFunc.GetVirksomhedLayoutXml(layoutFile);


            var xmlNodes5 = _info.XmlDataHandler.GetVirksomhed(_info.Person);
            // Unlike properties, an empty businesses section is removed only when no nodes exist
            // at all. If nodes exist but the person has no share in any, the section remains with
            // no Skema after the template is removed.
            var i3 = 1;
            if (xmlNodes5.Any())
            {
                Log.Info("ParseData antal virksomheder: " + xmlNodes5.Count() + " (Obs. endnu ikke tjek på ejer!)");

                foreach (var xmlNode in xmlNodes5)
                {
                    var virkNummer = _info.XmlDataHandler.GetVirksomhedNr(xmlNode);
                    Log.Info("ParseData virksomhed: " + virkNummer);
                    
                    var andel = _info.XmlDataHandler.GetVirksomhedAndel(xmlNode, _info.Person);
                    if (andel > 0)
                    {
                        var newNode = new XElement(subLayout5.Descendants("Skema").FirstOrDefault());
                        newNode.Attribute(Const.XmlAttributName).Value = string.Format("{0} {1} (SE nr.: {2})", newNode.Attribute(Const.XmlAttributName).Value, i3, virkNummer);

                        if (FirstVirk == "")
                        {
                            FirstVirk = newNode.Attribute(Const.XmlAttributName).Value;
                        }
 
                        foreach (var element in newNode.Descendants("Felt"))
                        {
                            // Ids become "entryNo,SE number,Id".
                            element.Element("Id").SetValue(i3 + "," + virkNummer + "," + element.Element("Id").Value);
                        }
 
                        subLayout5.Add(newNode);

                        i3++;
                    }

                }

                subLayout5.Descendants("Skema").First().Remove();
            }
            else
            {
                subLayout5.Remove();
            }

            Log.Info("ParseData, ny layoutfil dannet (temporer): " + _info.TempLayoutFile);
            layoutFile.Save(_info.TempLayoutFile);
        }
    }


}
