/*
 * Builds a person-specific copy of the layout XML and writes it to TempLayoutFile.
 * CreateTempLayoutFile loads LayoutFile and works through seven sections. In each, it replaces the
 * section's first Skema, used as a template, with one numbered copy per data row that applies to
 * the person. Every Felt Id in a copy is prefixed so the copies stay apart, and a section with no
 * copies is removed. The public First fields hold the name of the first copy in each section, so
 * they mean something only after CreateTempLayoutFile has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Dk.Zentevia.Tax.RenmeLia.Model
{
    class TempLayout
    {
        /// <summary>
        /// Supplies the layout and output paths, the XmlDataHandler used for every data query, and
        /// the Person passed to it.
        /// </summary>
        private readonly ProgramParams _info;

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Name of the first copy made in a section, or empty when that section got none. Each is
        /// set only while empty, so a second call on the same instance keeps the first call's
        /// values.
        /// </summary>
        public string FirstEjendom = "";
        public string FirstVirk = "";
        public string FirstServicefradrag = "";
        public string FirstRenteudgift = "";
        public string FirstUnderholdsbidrag = "";
        public string FirstUdlIndk = "";
        public string FirstUdlVirk = "";

        public TempLayout(ProgramParams info)
        {
            _info = info;
        }

        public void CreateTempLayoutFile()
        {
            // The whole layout is edited in memory and saved at the end to TempLayoutFile;
            // LayoutFile itself is not written.
            var xmlLayout = XDocument.Load(_info.LayoutFile);

            /* ---- Underholdsbidrag -------------------------------------------------------------- */
            var xSkemaUnderholdsbidrag = ModelFunc.GetUnderholdsbidragLayoutXml(xmlLayout);
            // Reused as the row count for each of the first three sections.
            int cntDatarows;
            // Counts rows under the current key and, when there are none, counts again under the
            // older key form. Only the count is used afterwards, so whichever query found rows
            // decides how many copies are made.
            var bidragDatarows = _info.XmlDataHandler.GetServicefradragRenteudgiftUnderholdsbidrag("0411", "0411.BidragType", _info.Person);
            cntDatarows = _info.XmlDataHandler.GetAntal(bidragDatarows);
            if (cntDatarows == 0)
            {
                //Ok, muligvis gammel data.
                var bidragDatarowsOld = _info.XmlDataHandler.GetServicefradragRenteudgiftUnderholdsbidrag("0411", "INPUTDKINDKSLUT:1,1:Felt411_#.1:#:BidragType", _info.Person);
                cntDatarows = _info.XmlDataHandler.GetAntal(bidragDatarowsOld);
            }

            if (cntDatarows > 0)
            {
                Log.Info("ParseData antal underholdsbidrag: " + cntDatarows);
                var j = 1;
                for (var i = 0; i < cntDatarows; i++)
                {
                    Log.Info("ParseData renteudgifter: " + j);
                    //найти первый элемент "Skema" и клонировать 
                    var node = new XElement(xSkemaUnderholdsbidrag.Descendants("Skema").FirstOrDefault());
                    // With a template named X and two rows, the copies are named "X 1" and "X 2".
                    node.Attribute(Const.XmlAttributName).Value = $"{node.Attribute(Const.XmlAttributName).Value} {j}";
                    if (FirstUnderholdsbidrag == "")
                        FirstUnderholdsbidrag = node.Attribute(Const.XmlAttributName).Value;

                    foreach (var item in node.Descendants("Felt"))
                    {
                        // Each copy is made from the template, so every Id gets exactly one
                        // prefix: Id "5" becomes "1,5" in the first copy and "2,5" in the second.
                        item.Element("Id").SetValue(j + "," + item.Element("Id").Value);
                    }
                    xSkemaUnderholdsbidrag.Add(node);
                    j++;
                }
                // Removes the template, which is still the first Skema because every copy was
                // appended after it.
                xSkemaUnderholdsbidrag.Descendants("Skema").First().Remove();
            }
            else
            {
                // With no rows under either key, the whole section is dropped from the layout.
                xSkemaUnderholdsbidrag.Remove();
            }


            /* ---- Renteudgifter -------------------------------------------------------------- */
            var xSkemaRenteudgifter = ModelFunc.GetRenteudgifterLayoutXml(xmlLayout);
            // Same steps as the block above, with the 0485 keys and FirstRenteudgift.
            cntDatarows = 0;
            var renteudgifterDatarows = _info.XmlDataHandler.GetServicefradragRenteudgiftUnderholdsbidrag("0485", "0485.RenteudgiftType", _info.Person);
            cntDatarows = _info.XmlDataHandler.GetAntal(renteudgifterDatarows);
            if (cntDatarows == 0)
            {
                //Ok, muligvis gammel data.
                var renteudgifterDataRowsOld = _info.XmlDataHandler.GetServicefradragRenteudgiftUnderholdsbidrag("0485", "INPUTDKINDKSLUT:1,1:Felt485_#.1:#:RenteudgiftType", _info.Person);
                cntDatarows = _info.XmlDataHandler.GetAntal(renteudgifterDataRowsOld);
            }

            if (cntDatarows > 0)
            {
                Log.Info("ParseData antal renteudgifter: " + cntDatarows);
                var j = 1;
                for (var i = 0; i < cntDatarows; i++)
                {
                    Log.Info("ParseData renteudgifter: " + j);
                    //найти первый элемент "Skema" и клонировать 
                    var node = new XElement(xSkemaRenteudgifter.Descendants("Skema").FirstOrDefault());
                    node.Attribute(Const.XmlAttributName).Value = $"{node.Attribute(Const.XmlAttributName).Value} {j}";
                    if (FirstRenteudgift == "")
                        FirstRenteudgift = node.Attribute(Const.XmlAttributName).Value;

                    foreach (var item in node.Descendants("Felt"))
                    {
                        item.Element("Id").SetValue(j + "," + item.Element("Id").Value);
                    }
                    xSkemaRenteudgifter.Add(node);
                    j++;
                }
                xSkemaRenteudgifter.Descendants("Skema").First().Remove();
            }
            else
            {
                xSkemaRenteudgifter.Remove();
            }

            /* ---- Service/fradrag -------------------------------------------------------------- */
            var xSkemaServiceFradrag = ModelFunc.GetServiceFradragLayoutXml(xmlLayout);
            // Same steps again, with the 0460 keys and FirstServicefradrag.
            cntDatarows = 0;
            var serviceFradragDatarows = _info.XmlDataHandler.GetServicefradragRenteudgiftUnderholdsbidrag("0460", "0460.BoligType", _info.Person);
            cntDatarows = _info.XmlDataHandler.GetAntal(serviceFradragDatarows);
            if (cntDatarows == 0)
            {
                //Ok, muligvis gammel data.
                var serviceFradragDataRowsOld = _info.XmlDataHandler.GetServicefradragRenteudgiftUnderholdsbidrag("0460", "INPUTDKINDKSLUT:1,1:Felt460Brutto_#.1:#:BoligType", _info.Person);
                cntDatarows = _info.XmlDataHandler.GetAntal(serviceFradragDataRowsOld);
            }

            if (cntDatarows > 0)
            {
                Log.Info("ParseData antal servicefradrag: " + cntDatarows);
                var j = 1;
                for (var i = 0; i < cntDatarows; i++)
                {
                    Log.Info("ParseData servicefradrag: " + j);
                    //найти первый элемент "Skema" и клонировать 
                    var node = new XElement(xSkemaServiceFradrag.Descendants("Skema").FirstOrDefault());
                    node.Attribute(Const.XmlAttributName).Value = $"{node.Attribute(Const.XmlAttributName).Value} {j}";
                    if (FirstServicefradrag == "")
                        FirstServicefradrag = node.Attribute(Const.XmlAttributName).Value;

                    foreach (var item in node.Descendants("Felt"))
                    {
                        item.Element("Id").SetValue(j + "," + item.Element("Id").Value);
                    }
                    xSkemaServiceFradrag.Add(node);
                    j++;
                }
                xSkemaServiceFradrag.Descendants("Skema").First().Remove();
            }
            else
            {
                xSkemaServiceFradrag.Remove();
            }

            /* ------------- Ejendomme ------------------------------------ */
            var xSkemaEjendomme = ModelFunc.GetEjendomLayoutXml(xmlLayout);

            // GetEjendomme takes no person argument; the share and benyttelseskode checks below
            // decide which rows get a copy.
            var ejendomRow = _info.XmlDataHandler.GetEjendomme();

            // Starts at 1 and advances only when a copy is made, so copies are numbered without
            // gaps, and a value of 1 after the loop means none were made. Example: three
            // properties with shares 0, 50 and 100 and no two-family flag give copies 1 and 2 and
            // leave the counter at 3.
            var nodeEjendomCnt = 1;
            if (ejendomRow.Any())
            {
                Log.Info("ParseData antal ejendomme: " + ejendomRow.Count() + " (Obs. endnu ikke tjek på ejerandel!)");

                foreach (var ejendom in ejendomRow)
                {
                    Log.Info("ParseData ejendom: " + nodeEjendomCnt);
                    var ejerandel = _info.XmlDataHandler.GetEjendomAndel(ejendom, _info.Person);
                    // The person is converted to Int16 for this call only.
                    var ejerFamiliehus = _info.XmlDataHandler.GetEjendomToFamiliehusBenyttelseskode2(ejendom, Convert.ToInt16(_info.Person));

                    //Ok, hvis der er andel eller ejerkode 20-29 och 50-59, så skal den vises.
                    if (ejerandel > 0 | ejerFamiliehus)
                    {
                        var ejendomNr = _info.XmlDataHandler.GetEjendomNr(ejendom);
                        var dkKode = _info.XmlDataHandler.GetEjendomDanish(ejendom);
                        Log.Info("Ejendomsandel eksisterer");

                        //найти первый элемент "Skema" и клонировать 
                        var node = new XElement(xSkemaEjendomme.Descendants("Skema").FirstOrDefault());
                        // The name also carries the property number, as in "X 2 (nr.: N)". The
                        // Felt Ids below get both the counter and the number as prefixes, as in
                        // "2,N,5".
                        node.Attribute(Const.XmlAttributName).Value = $"{node.Attribute(Const.XmlAttributName).Value} {nodeEjendomCnt} (nr.: {ejendomNr})";
                        if (FirstEjendom == "")
                            FirstEjendom = node.Attribute(Const.XmlAttributName).Value;

                        foreach (var item in node.Descendants("Felt"))
                        {
                            item.Element("Id").SetValue(nodeEjendomCnt + "," + ejendomNr + "," + item.Element("Id").Value);

                            // sæt indberet = false og noter, hvis det er en udlandsk ejendom
                            if (dkKode == false)
                            {
                                // Every Felt of a non-Danish property gets the NoRenmeLiaReporting
                                // marker with value "1".
                                var xEl = new XElement("NoRenmeLiaReporting");
                                xEl.Value = "1";
                                item.Add(xEl);
                            }
                        }
                        xSkemaEjendomme.Add(node);
                        nodeEjendomCnt++;
                    }
                }
                // Runs whenever rows exist, even when none qualified. In that case the check below
                // then removes the whole section.
                xSkemaEjendomme.Descendants("Skema").First().Remove();
            }
            // Also covers an empty row list, where the template was not removed above.
            if (nodeEjendomCnt == 1)
            {
                xSkemaEjendomme.Remove();
            }


            /* ------------- Virksomheder ------------------------------------ */
            var xSkemaVirksomheder = ModelFunc.GetVirksomhedLayoutXml(xmlLayout);

            // Rows are fetched for the person, and each still needs a share above zero to be
            // copied.
            var virksomhedRow = _info.XmlDataHandler.GetVirksomhed(_info.Person);
            var nodeVirksomhedCnt = 1;
            if (virksomhedRow.Any())
            {
                Log.Info("ParseData antal virksomheder: " + virksomhedRow.Count() + " (Obs. endnu ikke tjek på ejer!)");

                foreach (var virksomhed in virksomhedRow)
                {
                    var virksomhedNr = _info.XmlDataHandler.GetVirksomhedNr(virksomhed);
                    Log.Info("ParseData virksomhed: " + virksomhedNr);
                    var ejerandel = _info.XmlDataHandler.GetVirksomhedAndel(virksomhed, _info.Person);

                    // Ok, is there "andel"?
                    if (ejerandel > 0)
                    {
                        //найти первый элемент "Skema" и клонировать
                        var node = new XElement(xSkemaVirksomheder.Descendants("Skema").FirstOrDefault());
                        // The name gets the counter and the SE number, and Felt Ids get both as
                        // prefixes, as in "1,N,5".
                        node.Attribute(Const.XmlAttributName).Value = $"{node.Attribute(Const.XmlAttributName).Value} {nodeVirksomhedCnt} (SE nr.: {virksomhedNr})";
                        if (FirstVirk == "")
                            FirstVirk = node.Attribute(Const.XmlAttributName).Value;

                        foreach (var item in node.Descendants("Felt"))
                        {
                            item.Element("Id").SetValue(nodeVirksomhedCnt + "," + virksomhedNr + "," + item.Element("Id").Value);
                        }
                        xSkemaVirksomheder.Add(node);
                        nodeVirksomhedCnt++;
                    }
                }
                xSkemaVirksomheder.Descendants("Skema").First().Remove();
            }
            if (nodeVirksomhedCnt == 1)
            {
                xSkemaVirksomheder.Remove();
            }

            /* -------------- Udenlandskekapitalindkomst og  fradrag --------------- */
            var xSkemaUdenlandskIndkomstFradrag = ModelFunc.GetUdenlandskIndkomstFradragLayoutXml(xmlLayout);
            // GetUdenlandskAndel returns a flag, so a copy is made for each row where the person
            // has any share.
            var udenlandskeIndkomstRow = _info.XmlDataHandler.GetUdenlandskIndkomstFradragVirk();
            var nodeUdenlandskIndkomstCnt = 1;
            if (udenlandskeIndkomstRow.Any())
            {
                Log.Info("ParseData antal udenlandsk indkomst og fradrag: " + udenlandskeIndkomstRow.Count() + " (Obs. endnu ikke tjek på ejer!)");
                foreach (var udlIndkomst in udenlandskeIndkomstRow)
                {
                    Log.Info("ParseData Udenlandske indkomster og fradrag: " + nodeUdenlandskIndkomstCnt);
                    var hasAndel = _info.XmlDataHandler.GetUdenlandskAndel(udlIndkomst, _info.Person);

                    // Ok, is there "andel"?
                    if (hasAndel)
                    {
                        //найти первый элемент "Skema" и клонировать 
                        var node = new XElement(xSkemaUdenlandskIndkomstFradrag.Descendants("Skema").FirstOrDefault());
                        // Only the counter is added here, so Ids look like "1,5", with no row
                        // number.
                        node.Attribute(Const.XmlAttributName).Value = $"{node.Attribute(Const.XmlAttributName).Value} {nodeUdenlandskIndkomstCnt}";
                        if (FirstUdlIndk == "")
                            FirstUdlIndk = node.Attribute(Const.XmlAttributName).Value;

                        foreach (var item in node.Descendants("Felt"))
                        {
                            item.Element("Id").SetValue(nodeUdenlandskIndkomstCnt + "," + item.Element("Id").Value);
                        }
                        xSkemaUdenlandskIndkomstFradrag.Add(node);
                        nodeUdenlandskIndkomstCnt++;
                    }
                }
                xSkemaUdenlandskIndkomstFradrag.Descendants("Skema").First().Remove();
            }
            if (nodeUdenlandskIndkomstCnt == 1)
            {
                xSkemaUdenlandskIndkomstFradrag.Remove();
            }

            /* ------------- Udenlandske virksomheder ------------------------------------ */
            var xSkemaUdenlandskVirksomheder = ModelFunc.GetUdenlandskVirksomhedLayoutXml(xmlLayout);

            // Rows come from the same call as the section above, so this section copies the same
            // rows, numbered within its own section.
            var udenlandskVirksomhedRow = _info.XmlDataHandler.GetUdenlandskIndkomstFradragVirk();
            var nodeUdenlandskVirksomhedCnt = 1;
            if (udenlandskVirksomhedRow.Any())
            {
                Log.Info("ParseData antal udenlandsk indkomst og fradrag: " + udenlandskVirksomhedRow.Count() + " (Obs. endnu ikke tjek på ejer!)");
                foreach (var udlVirksomhed in udenlandskVirksomhedRow)
                {
                    Log.Info("ParseData Udenlandske virksomhed: " + nodeUdenlandskVirksomhedCnt);
                    var hasAndel = _info.XmlDataHandler.GetUdenlandskAndel(udlVirksomhed, _info.Person);

                    // Ok, is there "andel"?
                    if (hasAndel)
                    {
                        //найти первый элемент "Skema" и клонировать 
                        var node = new XElement(xSkemaUdenlandskVirksomheder.Descendants("Skema").FirstOrDefault());
                        node.Attribute(Const.XmlAttributName).Value = $"{node.Attribute(Const.XmlAttributName).Value} {nodeUdenlandskVirksomhedCnt}";
                        if (FirstUdlVirk == "")
                            FirstUdlVirk = node.Attribute(Const.XmlAttributName).Value;

                        foreach (var item in node.Descendants("Felt"))
                        {
                            item.Element("Id").SetValue(nodeUdenlandskVirksomhedCnt + "," + item.Element("Id").Value);
                        }
                        xSkemaUdenlandskVirksomheder.Add(node);
                        nodeUdenlandskVirksomhedCnt++;
                    }
                }
                xSkemaUdenlandskVirksomheder.Descendants("Skema").First().Remove();
            }
            if (nodeUdenlandskVirksomhedCnt == 1)
            {
                xSkemaUdenlandskVirksomheder.Remove();
            }

            //save it
            Log.Info("ParseData, ny layoutfil dannet (temporer): " + _info.TempLayoutFile);
            // XDocument.Save replaces any existing file at TempLayoutFile.
            xmlLayout.Save(_info.TempLayoutFile);
        }

    }
}
