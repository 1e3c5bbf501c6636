/*
 * Renders a PDF overview of a taxpayer's form fields in four sections, one per report type, and
 * opens it from a temporary file. CreatePdf stores the schema XML, view-model tree, taxpayer data
 * and zero-amount flag in fields, then opens an A4 iTextSharp document. It writes a title and a
 * contents list, then calls ScrollThroughData once for each section. ScrollThroughData walks the
 * view-model tree and hands each sub-schema to AddTable. AddTable matches the schema's field ids
 * against the taxpayer data, keeps the fields that belong to the current section, and emits a
 * table only when at least one row survives. Info must be assigned before CreatePdf is called.
 */
using System;
using System.Linq;
using System.Windows;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using Dk.Zentevia.Tax.RenmeLia.Model;
using Dk.Zentevia.Tax.RenmeLia.Model.Felter;

namespace Dk.Zentevia.Tax.RenmeLia
{
    internal class Pdf
    {
        private XDocument _data;
        private SkemaViewModel _root;
        private SkatteyderData _skatteyderData;
        /// <summary>
        /// Set by the caller before CreatePdf. Cpr and SeNr go into the title, and IdFelt maps a
        /// field number to the id printed in the first table column.
        /// </summary>
        public ProgramParams Info;
        /// <summary>
        /// When true, fields whose Rettet value is empty or "0" are listed as well; when false,
        /// AddTable filters most of them out.
        /// </summary>
        private bool _nulbelob;
        /// <summary>
        /// Target document, created and opened in CreatePdf and closed in its finally block; every
        /// other method adds to it.
        /// </summary>
        private iTextSharp.text.Document _pdfdoc;
        /// <summary>
        /// Schema XML whose Skema elements, keyed by name attribute, list the field Id children
        /// that AddTable walks.
        /// </summary>
        private XDocument _doc;
        /// <summary>
        /// Writer bound to _pdfdoc; AddTable reads its current vertical position to decide on page
        /// breaks.
        /// </summary>
        private iTextSharp.text.pdf.PdfWriter w;

        /// <summary>
        /// Heading fonts by level (14 pt bold underlined, then 12 pt with and without underline,
        /// then 10 pt bold), plus a 10 pt body font.
        /// </summary>
        iTextSharp.text.Font _h1Font =
            iTextSharp.text.FontFactory.GetFont("Calibri", 14, iTextSharp.text.Font.BOLD | iTextSharp.text.Font.UNDERLINE);

        iTextSharp.text.Font _h2Font =
            iTextSharp.text.FontFactory.GetFont("Calibri", 12, iTextSharp.text.Font.BOLD | iTextSharp.text.Font.UNDERLINE);

        iTextSharp.text.Font _h2Fontx =
            iTextSharp.text.FontFactory.GetFont("Calibri", 12, iTextSharp.text.Font.BOLD);

        iTextSharp.text.Font _h3Font =
            iTextSharp.text.FontFactory.GetFont("Calibri", 10, iTextSharp.text.Font.BOLD);

        iTextSharp.text.Font _bodyFont =
            iTextSharp.text.FontFactory.GetFont("Calibri", 10);

        /// <summary>
        /// AddTable's filter handles the first four values; any other value leaves every field
        /// hidden.
        /// </summary>
        private enum RepportType { KanIkkeIndberettes, FeltLaast, KanIndberettesTilvalgt, KanIndberettesFravalgt, Other }
        /// <summary>
        /// A new Guid per call keeps repeated reports from overwriting each other. GetTempPath ends
        /// with a separator, so plain concatenation yields a valid path.
        /// </summary>
        private string CreateTempFilename()
        {
            return Path.GetTempPath() + @"sapropdf" + Guid.NewGuid() + ".pdf";
        }

        /// <summary>
        /// Builds a left-aligned cell with no borders except a 1 pt bottom rule, plus a 2 pt top
        /// rule when first is set, so only a table's top row gets the heavier line.
        /// </summary>
        private iTextSharp.text.pdf.PdfPCell CreateLeftAlignedCell(string text, iTextSharp.text.Font font, bool raster, bool first)
        {
            var c7 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(text, font))
            {
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT,
                BorderWidth = 0
            };
            if (first)
            {
                c7.BorderWidthTop = 2f;
            }
            c7.BorderWidthBottom = 1f;

            return c7;
        }

        /// <summary>
        /// Same as the left-aligned cell but right-aligned; used for the amount column.
        /// </summary>
        private iTextSharp.text.pdf.PdfPCell CreateRightAlignedCell(string text, iTextSharp.text.Font font, bool raster, bool first)
        {
            var c7 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(text, font))
                {
                    HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT,
                    BorderWidth = 0
                };
            if (first)
            {
                c7.BorderWidthTop = 2f;
            }
            c7.BorderWidthBottom = 1f;

            return c7;
        }

        /// <summary>
        /// Builds and emits one four-column table for the Skema named name, keeping only fields
        /// that belong to repportType. child decides which data record the fields come from.
        /// firstdata is shared by reference across calls for one group, so hedderElement is written
        /// only before the first table that actually has rows.
        /// </summary>
        private void AddTable(RepportType repportType, SkemaViewModel child, string name, ref bool firstdata, iTextSharp.text.IElement hedderElement)
        {
            // SingleOrDefault throws when two Skema elements share the name. When none matches,
            // skemaFelt is null and the foreach below throws; both exceptions end up in
            // CreatePdf's catch.
            var skemaFelt = _doc.Descendants("Skema").SingleOrDefault(ee => ee.Attribute(Const.XmlAttributName).Value == name);
            int count = 0;
            bool show;
            // Becomes true once any row is added; an all-filtered table is never written, nor is
            // its heading.
            bool rastered = false;
            BeloebFelt beloebFelt;
            bool first = true;
            // Columns are id, rubric number, text and amount, with relative widths 6/6/68/20 of
            // the full page width.
            var t = new iTextSharp.text.pdf.PdfPTable(4);
            t.WidthPercentage = 100;
            t.SetWidths(new float[] { 6, 6, 68, 20 });
            // ReSharper disable once PossibleNullReferenceException
            foreach (XElement skemaFelt2 in skemaFelt.Elements())
            {
                string xmlname;
                Felt[] items;
                bool addId;

                // The caption of child picks the data source. Each special kind looks up its own
                // record by header and maps the schema Id through a ModelFunc resolver. Anything
                // else reads the main Selvangivelse fields using the raw Id. addId false leaves
                // the first two columns blank.
                if (ModelFunc.CaptionIsVirk(child.Name))
                {
                    Model.Skemaer.Virksomhed xdata = _skatteyderData.FindVirksomhedByHeader(child.Name);
                    xmlname = ModelFunc.ResolveVirkFeltFromId(skemaFelt2.Element("Id").Value);
                    items = xdata.Felter.Where(felt => felt.FeltNummer == xmlname).ToArray();
                    addId = true;
                }
                else if (ModelFunc.CaptionIsUdenlandskIndkomstFradrag(child.Name))
                {
                    Model.Skemaer.UdenlandskIndkomstFradrag xdata = _skatteyderData.FindUdenlandskIndkomstFradragByHeader(child.Name);
                    xmlname = ModelFunc.ResolveVirkFeltFromId(skemaFelt2.Element("Id").Value);
                    items = xdata.Felter.Where(felt => felt.FeltNummer == xmlname).ToArray();
                    addId = true;
                }
                else if (ModelFunc.CaptionIsUdenlandskVirksomhed(child.Name))
                {
                    Model.Skemaer.UdenlandskVirksomhed xdata = _skatteyderData.FindUdenlandskVirksomhedByHeader(child.Name);
                    xmlname = ModelFunc.ResolveVirkFeltFromId(skemaFelt2.Element("Id").Value);
                    items = xdata.Felter.Where(felt => felt.FeltNummer == xmlname).ToArray();
                    addId = true;
                }
                else if (ModelFunc.CaptionIsEjd(child.Name))
                {
                    Model.Skemaer.Ejendom xdata = _skatteyderData.FindEjendomByHeader(child.Name);
                    xmlname = ModelFunc.ResolveVirkFeltFromId(skemaFelt2.Element("Id").Value);
                    // ReSharper disable once MergeConditionalExpression
                    items = xmlname == "711knr" || xmlname == "711ejd" ? null : xdata.Felter.Where(felt => felt.FeltNummer == xmlname).ToArray();
                    addId = true;
                }
                else if (ModelFunc.CaptionIsServicefradrag(child.Name))
                {
                    Model.Skemaer.Servicefradrag xdata = _skatteyderData.FindServicefradragByHeader(child.Name);
                    xmlname = ModelFunc.ResolveVirkFeltFromId(skemaFelt2.Element("Id").Value);
                    items = xdata.Felter.Where(felt => felt.FeltNummer == xmlname).ToArray();
                    addId = false;
                }
                else if (ModelFunc.CaptionIsRenteudgift(child.Name))
                {
                    Model.Skemaer.Renteudgift xdata = _skatteyderData.FindRenteudgiftByHeader(child.Name);
                    // Renteudgift and Underholdsbidrag resolve ids with ResolveLastIdFromId
                    // instead of ResolveVirkFeltFromId.
                    xmlname = ModelFunc.ResolveLastIdFromId(skemaFelt2.Element("Id").Value);
                    items = xdata.Felter.Where(felt => felt.FeltNummer == xmlname).ToArray();
                    addId = false;
                }
                else if (ModelFunc.CaptionIsUnderholdsbidrag(child.Name))
                {
                    Model.Skemaer.Underholdsbidrag xdata = _skatteyderData.FindUnderholdsbidragByHeader(child.Name);
                    xmlname = ModelFunc.ResolveLastIdFromId(skemaFelt2.Element("Id").Value);
                    items = xdata.Felter.Where(felt => felt.FeltNummer == xmlname).ToArray();
                    addId = false;
                }
                else
                {
                    xmlname = skemaFelt2.Element("Id").Value;
                    items = _skatteyderData.Selvangivelse.Felter.Where(felt => felt.FeltNummer == xmlname).ToArray();
                    addId = true;
                }
                // A schema Id with no matching field is skipped without error.
                if (items != null && items.Any())
                {
                    // Field numbers must be unique within the chosen record; a duplicate aborts
                    // the whole report with the field number in the message.
                    if (items.Count() > 1)
                    {
                        throw new InvalidOperationException(items[0].FeltNummer + "  - items.Count()>1");
                    }
                    // The cast throws InvalidCastException for any other Felt type, which
                    // CreatePdf's catch reports.
                    beloebFelt = (BeloebFelt)items[0];
                    // Fields with Show set and InRenmeLiaWebservice true can only appear in the
                    // first three sections; other fields can only appear in section four. For
                    // example, with _nulbelob false, a field that is not Laast, has Indberet true
                    // and Rettet "0" is shown in section 1, because only "" is excluded there. The
                    // same field with Indberet false is hidden in section 2, because "0" is
                    // excluded there too.
                    show = false;
                    if (beloebFelt.Show)
                    {
                        if (beloebFelt.InRenmeLiaWebservice)
                        {
                            if (repportType == RepportType.FeltLaast)
                            {
                                if (!_nulbelob)
                                {
                                    // Locked fields are recognised only by this exact Note text.
                                    show = (beloebFelt.Note == "Feltlåst felt" && beloebFelt.Rettet != "" && beloebFelt.Rettet != "0");
                                }
                                else
                                {
                                    show = beloebFelt.Note == "Feltlåst felt";
                                }
                            }
                            else if (repportType == RepportType.KanIndberettesTilvalgt)
                            {
                                if (!_nulbelob)
                                {
                                    show = (!beloebFelt.Laast && beloebFelt.Indberet && beloebFelt.Rettet != "");
                                }
                                else
                                {
                                    show = (!beloebFelt.Laast && beloebFelt.Indberet);
                                }
                            }
                            else if (repportType == RepportType.KanIndberettesFravalgt)
                            {
                                if (!_nulbelob)
                                {
                                    show = (!beloebFelt.Laast && !beloebFelt.Indberet && beloebFelt.Rettet != "" && beloebFelt.Rettet != "0");
                                }
                                else
                                {
                                    show = !beloebFelt.Laast && !beloebFelt.Indberet;
                                }
                            }
                        }
                        else if (repportType == RepportType.KanIkkeIndberettes)
                        {
                            if (!_nulbelob)
                            {
                                show = (beloebFelt.Rettet != "" && beloebFelt.Rettet != "0");
                            }
                            else
                            {
                                show = true;
                            }
                        }
                    }

                    if (show)
                    {
                        count++;
                        var raster = count % 2 == 0;
                        if (addId)
                        {
                            // Uses the display id from Info.IdFelt when one exists, otherwise the
                            // raw field number.
                            if (Info.IdFelt.ContainsKey(beloebFelt.FeltNummer))
                            {
                                t.AddCell(CreateLeftAlignedCell(Info.IdFelt[beloebFelt.FeltNummer], _bodyFont, raster, first));
                            }
                            else
                            {
                                t.AddCell(CreateLeftAlignedCell(beloebFelt.FeltNummer, _bodyFont, raster, first));
                            }
                            t.AddCell(CreateLeftAlignedCell(beloebFelt.RubrikNummer, _bodyFont, raster, first));
                        }
                        else
                        {
                            t.AddCell(CreateLeftAlignedCell("", _bodyFont, raster, first));
                            t.AddCell(CreateLeftAlignedCell("", _bodyFont, raster, first));
                        }
                        t.AddCell(CreateLeftAlignedCell(beloebFelt.Tekst, _bodyFont, raster, first));
                        t.AddCell(CreateRightAlignedCell(beloebFelt.Rettet, _bodyFont, raster, first));
                        // Only the first shown row gets the thick top border.
                        first = false;
                        rastered = true;
                    }
                }
            }

            if (rastered)
            {
                // Writes the group heading once, just before the first non-empty table of the
                // group.
                if (firstdata)
                {
                    _pdfdoc.Add(hedderElement);
                    firstdata = false;
                }

                // Starts a new page when fewer than 100 points remain above the bottom margin, so
                // a schema title is not left alone at the foot of a page.
                if (w.GetVerticalPosition(false) < 100)
                {
                    _pdfdoc.NewPage();
                }

                _pdfdoc.Add(new iTextSharp.text.Paragraph(name, _h3Font));
                // Spacing of 3 pt before and 10 pt after separates the table from its title and
                // from the next schema.
                t.SpacingBefore = 3;
                t.SpacingAfter = 10;

                _pdfdoc.Add(t);
            }
        }

        /// <summary>
        /// Writes one section: a full-width grey banner with overskrift, then tables for every
        /// sub-schema in _root. Children named by Properties.Resources.strSelvangivelse pass the
        /// parent child to AddTable and share one heading flag. Other children pass each subchild
        /// and route it by caption kind.
        /// </summary>
        private void ScrollThroughData(RepportType repportType, string overskrift)
        {
            _pdfdoc.Add(iTextSharp.text.Chunk.Newline);
            var sekttable = new iTextSharp.text.pdf.PdfPTable(1);
            sekttable.WidthPercentage = 100;
            sekttable.SetWidths(new float[] { 100 });

            // Overskrift på sektion
            var sectheader = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(overskrift, _h2Fontx))
            {
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT,
                BorderWidth = 0,
                BackgroundColor = new iTextSharp.text.pdf.GrayColor(150)
            };
            sekttable.AddCell(sectheader);
            _pdfdoc.Add(sekttable);
            _pdfdoc.Add(iTextSharp.text.Chunk.Newline);

            iTextSharp.text.IElement hedderElement;
            // These flags are declared outside the child loop. Within one section each flag
            // therefore lets its group heading through only once, even across different top-level
            // children, and each new section resets them.
            bool firstdata = true;

            var firstdatavirk = true;
            var firstdatavirkudskat = true;
            var firstdataejd = true;
            var firstdataserv = true;
            var firstdatarent = true;
            var firstdataunder = true;
            var firstdataunderpers = true;


            // ReSharper disable once PossibleNullReferenceException
            foreach (SkemaViewModel child in _root.Children)
            {
                hedderElement = new iTextSharp.text.Paragraph(child.Name, _h2Fontx);
                if (child.Name == Properties.Resources.strSelvangivelse)
                {
                    // Skips the business, owner-home and limited-liability sub-schemas when the
                    // taxpayer has no businesses, no properties, or is not limited-liable.
                    bool hasVirk = _skatteyderData.Virksomheder.Count() > 0;
                    bool hasEjd = _skatteyderData.Ejendomme.Count() > 0;
                    bool begraentskat = _skatteyderData.Selvangivelse.BegraensetSkattepligtig();

                    // ReSharper disable once LoopCanBeConvertedToQuery
                    foreach (var subchild in child.Children)
                    {
                        if (!hasVirk && subchild.Name == "Virksomhedsindkomst")
                        {
                            continue;
                        }

                        if (!hasEjd && subchild.Name == "Oplysninger om ejerboliger")
                        {
                            continue;
                        }

                        if (!begraentskat && subchild.Name == "Begrænset skattepligt")
                        {
                            continue;
                        }

                        AddTable(repportType, child, subchild.Name, ref firstdata, hedderElement);
                    }
                }
                else
                {
                    // felter
                    // ReSharper disable once LoopCanBeConvertedToQuery
                    foreach (var subchild in child.Children)
                    {
                        // Subchildren matching none of these caption kinds produce no table.
                        if (ModelFunc.CaptionIsVirk(subchild.Name))
                        {
                            AddTable(repportType, subchild, subchild.Name, ref firstdatavirk, hedderElement);
                        }
                        else if (ModelFunc.CaptionIsUdenlandskIndkomstFradrag(subchild.Name))
                        {
                            // Foreign income deductions use the firstdataunderpers flag, separate
                            // from Underholdsbidrag's firstdataunder.
                            AddTable(repportType, subchild, subchild.Name, ref firstdataunderpers, hedderElement);
                        }
                        else if (ModelFunc.CaptionIsUdenlandskVirksomhed(subchild.Name))
                        {
                            AddTable(repportType, subchild, subchild.Name, ref firstdatavirkudskat, hedderElement);
                        }
                        else if (ModelFunc.CaptionIsEjd(subchild.Name))
                        {
                            AddTable(repportType, subchild, subchild.Name, ref firstdataejd, hedderElement);
                        }
                        else if (ModelFunc.CaptionIsServicefradrag(subchild.Name))
                        {
                            AddTable(repportType, subchild, subchild.Name, ref firstdataserv, hedderElement);
                        }
                        else if (ModelFunc.CaptionIsRenteudgift(subchild.Name))
                        {
                            AddTable(repportType, subchild, subchild.Name, ref firstdatarent, hedderElement);
                        }
                        else if (ModelFunc.CaptionIsUnderholdsbidrag(subchild.Name))
                        {
                            AddTable(repportType, subchild, subchild.Name, ref firstdataunder, hedderElement);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets all shared fields before opening the document, because ScrollThroughData and
        /// AddTable read them. It then writes the four sections in the order of the contents list
        /// and, if the temp file exists, opens it.
        /// </summary>
        public void CreatePdf(string docFile, SkemaViewModel skemaViewModel, SkatteyderData skatteyderData, bool nulbelob)
        {
            _data = XDocument.Load(docFile);
            _root = skemaViewModel;
            _skatteyderData = skatteyderData;
            _nulbelob = nulbelob;
            string tempfilename = CreateTempFilename();
            _doc = XDocument.Load(docFile);
            _pdfdoc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
            try
            {
                // step 2: creation of the writer
                w = iTextSharp.text.pdf.PdfWriter.GetInstance(_pdfdoc, new FileStream(tempfilename, FileMode.Create));
                // step 3: we define a page event
                var pageEventHelper = new PageEventHelper();
                // Registered before Open so that page events also fire for the first page.
                w.PageEvent = pageEventHelper;
                // step 4: we open the document
                _pdfdoc.Open();

                // Info must be non-null here; otherwise the exception is caught below and shown.
                _pdfdoc.Add(new iTextSharp.text.Paragraph("Indberetningsoverblik for CPR. " + Info.Cpr +
                    " (indberetter CVR: " + Info.SeNr + ")", _h1Font));
                // The timestamp is formatted with the current culture.
                _pdfdoc.Add(new iTextSharp.text.Paragraph(DateTime.Now.ToString(), _h3Font));
                _pdfdoc.Add(iTextSharp.text.Chunk.Newline);
                _pdfdoc.Add(new iTextSharp.text.Paragraph("Indhold i dette dokument", _h2Font));
                _pdfdoc.Add(new iTextSharp.text.Paragraph("- 1. Oplysninger, der indberettes elektronisk", _h3Font));
                _pdfdoc.Add(new iTextSharp.text.Paragraph("- 2. Supplerende oplysninger, der evt. KAN indberettes", _h3Font));
                _pdfdoc.Add(new iTextSharp.text.Paragraph("- 3. Oplysninger, der IKKE KAN indberettes elektronisk, fordi de er 'feltlåste'", _h3Font));
                _pdfdoc.Add(new iTextSharp.text.Paragraph("- 4.\tOplysninger, der IKKE KAN indberettes elektronisk, fordi de pt. ikke er omfattet af SA Pro-løsningen (Disse må indberettes via TastSelv eller på papirblanket)", _h3Font));

                // Sections follow the order of the contents list above, and each is followed by a
                // page break.
                ScrollThroughData(RepportType.KanIndberettesTilvalgt, "1. Oplysninger, der indberettes elektronisk");
                _pdfdoc.Add(iTextSharp.text.Chunk.Nextpage);

                ScrollThroughData(RepportType.KanIndberettesFravalgt, "2. Supplerende oplysninger, der evt. KAN indberettes");
                _pdfdoc.Add(iTextSharp.text.Chunk.Nextpage);

                ScrollThroughData(RepportType.FeltLaast, "3. Oplysninger, der IKKE KAN indberettes elektronisk, fordi de er 'feltlåste'");
                _pdfdoc.Add(iTextSharp.text.Chunk.Nextpage);

                ScrollThroughData(RepportType.KanIkkeIndberettes, "4. Oplysninger, der IKKE KAN indberettes elektronisk, fordi de pt. ikke er omfattet af SA Pro-løsningen (Disse må indberettes via TastSelv eller på papirblanket)");
                _pdfdoc.Add(iTextSharp.text.Chunk.Nextpage);
            }
            catch (Exception err)
            {
                // Any failure is shown in a message box instead of being rethrown. The finally
                // block still closes the document, and a partly written file is still opened
                // below.
                MessageBox.Show(err.Message, "Message", MessageBoxButton.OK,
                       MessageBoxImage.Hand);
            }
            finally
            {
                // step 5: we close the document
                _pdfdoc.Close();
            }

            // The file exists only if the writer was created; Process.Start opens it with the
            // shell's default PDF viewer.
            if (File.Exists(tempfilename))
            {
                Process.Start(tempfilename);
            }
        }
    }
}
