/*
 * Fills the FeltCreater lookup tables from the full layout file when constructed, then, in Parse,
 * walks the temporary layout to add tree nodes under the root, create one model Skema per numbered
 * layout Skema and fill its fields from the data handler. The constructor must run first, since
 * every field Parse adds goes through the same FeltCreater and its tables. Each form group pairs
 * the i'th layout Skema with the i'th data row, so the rows are filtered here the same way.
 * Foreign income and foreign companies read from one shared row list and hang under one node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Dk.Zentevia.Tax.RenmeLia.Model.Skemaer;
using Dk.Zentevia.Tax.RenmeLia.Properties;

namespace Dk.Zentevia.Tax.RenmeLia.Model
{
    /// <summary>
    /// Loads the taxpayer's data file into the forms. The FeltCreater tables come from the layout
    /// file; the forms, their fields and the tree nodes come from the temporary layout, in which
    /// TempLayout has made one numbered Skema per data row, in the order of the rows.
    /// A layout Felt holds Id, FeltNr (visible number), Rubrik, Tekst, OioType, the data key under
    /// the data handler's tag (NovaId or ClassicId) and NoRenmeLiaReporting (1 when not reported).
    /// </summary>
    internal class DataParser
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Tree root; Parse adds one child per form group, and group nodes get one child per Skema.
        /// </summary>
        private readonly SkemaViewModel _root;
        private readonly FeltCreater _feltCreater = new FeltCreater();
        /// <summary>
        /// Element name under a layout Felt that holds the data key for the current data handler,
        /// read once and used both for the tables and when adding fields.
        /// </summary>
        private readonly string _prgIdTag;

        public DataParser(ProgramParams info, SkemaViewModel root)
        {
            _root = root;
            _feltCreater.XmlDataHandler = info.XmlDataHandler;
            _prgIdTag = info.XmlDataHandler.GetPrgDataxmlIdTag();

            // The full layout file, not the temporary one, so the tables cover every field whether
            // or not the data has rows for it.
            var layout = XDocument.Load(info.LayoutFile);
            // Texts go to a table per group, while Rubrik, OioType, reporting, FeltNr and key maps
            // are shared by all groups, so an Id present in two groups keeps the values of the
            // later one.
            FillTables(ModelFunc.GetLayoutXml(layout, "Selvangivelse"), _feltCreater.LayoutIdTekstSelvangFelter);
            FillTables(ModelFunc.GetVirksomhedLayoutXml(layout), _feltCreater.LayoutIdTekstVirkFelter);
            FillTables(ModelFunc.GetEjendomLayoutXml(layout), _feltCreater.LayoutIdTekstEjdFelter);
            FillTables(ModelFunc.GetServiceFradragLayoutXml(layout), _feltCreater.LayoutIdTekstServfraFelter);
            FillTables(ModelFunc.GetRenteudgifterLayoutXml(layout), _feltCreater.LayoutIdTekstRenteudgFelter);
            FillTables(ModelFunc.GetUnderholdsbidragLayoutXml(layout), _feltCreater.LayoutIdTekstUnderholdFelter);
            FillTables(ModelFunc.GetUdenlandskIndkomstFradragLayoutXml(layout), _feltCreater.LayoutIdTekstUdenlandskIndkFraFelter);
            FillTables(ModelFunc.GetUdenlandskVirksomhedLayoutXml(layout), _feltCreater.LayoutIdTekstUdenlandskVirksomhedFelter);
        }

        /// <summary>
        /// Internal field number to the number shown on the forms; fields without FeltNr are absent.
        /// </summary>
        public IDictionary<string, string> GetIdFelt()
        {
            return _feltCreater.IdFelt;
        }

        public void Parse(SkatteyderData skatteyderData, ProgramParams info)
        {
            var handler = info.XmlDataHandler;
            // The temporary layout decides which numbered Skemas exist and so how many model
            // Skemas are made.
            var layout = XDocument.Load(info.TempLayoutFile);

            // Selvangivelse: a node per Skema. A field standing in more than one Skema is made once.
            var indkomst = handler.GetIndkomstSection();
            var selvangivelse = ModelFunc.GetLayoutXml(layout, "Selvangivelse");
            // This node is added even when the group has no Skema; its PDF-only flag is true when
            // every Felt in the group has NoRenmeLiaReporting 1, and also when the group has no
            // Felt.
            var node = _root.AddChild(new SkemaNavn(Resources.strSelvangivelse, OnlyPdf(selvangivelse)));
            foreach (var skema in selvangivelse.Elements("Skema"))
            {
                node.AddChild(new SkemaNavn(skema.Attribute(Const.XmlAttributName).Value, OnlyPdf(skema)));
                foreach (var felt in skema.Elements("Felt"))
                {
                    // Here the layout Id is used unchanged as the field number, unlike the
                    // numbered groups, where only its last part is taken.
                    var feltNr = felt.Element(Const.XmlTagId).Value;
                    // The first Skema that holds a field number supplies it; later Skemas with the
                    // same number add nothing.
                    if (skatteyderData.Selvangivelse.FindBeloebFelt(feltNr) == null)
                        AddFelt(felt, feltNr, key => handler.GetSingleOrDefault(indkomst, key, Convert.ToString(info.Person)), skatteyderData.Selvangivelse);
                }
            }
            // Runs once every Selvangivelse field exists.
            skatteyderData.Selvangivelse.SetFeltlaastFelter();
            Log.Info("DataParser, Selvangivelse felter: " + skatteyderData.Selvangivelse.Felter.Count);

            // The rows are chosen as TempLayout chose them, so row i belongs to the i'th Skema.
            var virksomheder = handler.GetVirksomhed(info.Person).Where(x => handler.GetVirksomhedAndel(x, info.Person) > 0).ToList();
            // Only companies where the person's share is above zero, as in TempLayout, so index i
            // matches the i'th Skema.
            var skemaer = Skemaer(layout, "Virksomheder (regnskabsoplysninger)");
            // AddNode gives null when there is no Skema, and AddSkemaer then loops zero times, so
            // the null node is never used.
            AddSkemaer(AddNode(Resources.strTeeViewVirksomheder, skemaer), skemaer, i =>
            {
                // Row index plus one, then the company number: row 0 with number 12345678 gives
                // "1,12345678".
                var virksomhed = new Virksomhed { SeNummer = (i + 1) + "," + handler.GetVirksomhedNr(virksomheder[i]) };
                skatteyderData.AddVirksomhed(virksomhed);
                return virksomhed;
            }, (i, key) => handler.GetVirksomhedsFelt(virksomheder[i], key));

            // The non-short-circuit | runs both checks; a property is kept when the share is above
            // zero or the two-family use code holds.
            var ejendomme = handler.GetEjendomme().Where(x => handler.GetEjendomAndel(x, info.Person) > 0 | handler.GetEjendomToFamiliehusBenyttelseskode2(x, info.Person)).ToList();
            skemaer = Skemaer(layout, "Ejendomme");
            AddSkemaer(AddNode(Resources.strTreeViewEjendomme, skemaer), skemaer, i =>
            {
                var ejendom = new Ejendom { EjendomsNummer = (i + 1) + "," + handler.GetEjendomNr(ejendomme[i]), Dansk = handler.GetEjendomDanish(ejendomme[i]) };
                skatteyderData.AddEjendom(ejendom);
                return ejendom;
            }, (i, key) => handler.GetEjendomsFelt(ejendomme[i], key, info.Person));

            // The new key is tried first and the old INPUTDKINDKSLUT key only when it finds no
            // rows.
            var servicefradrag = Rows(info, "0460", "0460.BoligType", "INPUTDKINDKSLUT:1,1:Felt460Brutto_#.1:#:BoligType");
            skemaer = Skemaer(layout, "Servicefradrag");
            AddSkemaer(AddNode(Resources.strTreeViewServicefradrag, skemaer), skemaer, i =>
            {
                // These forms are numbered only by position, starting at 1.
                var skema = new Servicefradrag { ServicefradragNummer = Convert.ToString(i + 1) };
                skatteyderData.AddServicefradrag(skema);
                return skema;
            }, (i, key) => RowFelt(handler, servicefradrag, i, key));

            var renteudgifter = Rows(info, "0485", "0485.RenteudgiftType", "INPUTDKINDKSLUT:1,1:Felt485_#.1:#:RenteudgiftType");
            skemaer = Skemaer(layout, "Renteudgifter af anden gæld");
            AddSkemaer(AddNode(Resources.strTreeViewRenteudgifter, skemaer), skemaer, i =>
            {
                var skema = new Renteudgift { RenteudgiftNummer = Convert.ToString(i + 1) };
                skatteyderData.AddRenteudgift(skema);
                return skema;
            }, (i, key) => RowFelt(handler, renteudgifter, i, key));

            var underholdsbidrag = Rows(info, "0411", "0411.BidragType", "INPUTDKINDKSLUT:1,1:Felt411_#.1:#:BidragType");
            skemaer = Skemaer(layout, "Underholdsbidrag");
            AddSkemaer(AddNode(Resources.strTreeViewUnderholdsbidrag, skemaer), skemaer, i =>
            {
                var skema = new Underholdsbidrag { UnderholdsbidragsNummer = Convert.ToString(i + 1) };
                skatteyderData.AddUnderholdsbidrag(skema);
                return skema;
            }, (i, key) => RowFelt(handler, underholdsbidrag, i, key));

            // Foreign income and foreign companies share their rows and their node.
            var udenlandske = handler.GetUdenlandskIndkomstFradragVirk().Where(x => handler.GetUdenlandskAndel(x, info.Person)).ToList();
            // The rows come from the filter just above, keeping those where GetUdenlandskAndel
            // returns true for the person.
            skemaer = Skemaer(layout, "Udenlandske indkomster og fradrag");
            var udlVirksomheder = Skemaer(layout, "Udenlandske virksomheder");
            // One node for both groups: it exists when either group has a Skema, and its PDF-only
            // flag holds only if every Skema in both groups is PDF-only.
            node = AddNode(Resources.strTreeViewUdlIndkFra, skemaer.Concat(udlVirksomheder).ToList());
            AddSkemaer(node, skemaer, i =>
            {
                var skema = new UdenlandskIndkomstFradrag { UdenlandskIndkomstFradragNummer = Convert.ToString(i + 1) };
                skatteyderData.AddUdenlandskIndkomstFradrag(skema);
                return skema;
            }, (i, key) => handler.GetVirksomhedsFelt(udenlandske[i], key));
            // Both groups index the same list from 0, so UdenlandskVirksomhed Skema i reads the
            // same row as UdenlandskIndkomstFradrag Skema i.
            AddSkemaer(node, udlVirksomheder, i =>
            {
                var skema = new UdenlandskVirksomhed { UdenlandskVirksomhedNummer = Convert.ToString(i + 1) };
                skatteyderData.AddUdenlandskVirksomhed(skema);
                return skema;
            }, (i, key) => handler.GetVirksomhedsFelt(udenlandske[i], key));
            // Counts only the root's direct children, that is the group nodes.
            Log.Info("DataParser, skemaer i træet: " + _root.Children.Count);
        }

        private void FillTables(XElement skemaGruppe, IDictionary<string, string> tekster)
        {
            // Descendants also finds Felts nested below a Skema.
            foreach (var felt in skemaGruppe.Descendants("Felt"))
            {
                var id = felt.Element(Const.XmlTagId).Value;
                // A missing text, Rubrik or OioType is stored as an empty string.
                tekster[id] = (string)felt.Element(Const.XmlTagTxt) ?? "";
                _feltCreater.IdRubrikAll[id] = (string)felt.Element("Rubrik") ?? "";
                _feltCreater.IdOioTypeAll[id] = (string)felt.Element("OioType") ?? "";
                // True unless NoRenmeLiaReporting is exactly "1".
                _feltCreater.LayoutIdInRenmeLiaWebservice[id] = !NoReporting(felt);
                // Only fields with a visible number enter IdFelt, which GetIdFelt returns.
                if (felt.Element(Const.NovaTagFeltNr) != null)
                    _feltCreater.IdFelt[id] = felt.Element(Const.NovaTagFeltNr).Value;

                // The data key is mapped both ways; when two fields share a key, the key-to-Id map
                // keeps the later field.
                var xmlDataId = (string)felt.Element(_prgIdTag);
                if (xmlDataId != null)
                {
                    _feltCreater.MapXmlDataIdToId[xmlDataId] = id;
                    _feltCreater.MapIdToXmlDataId[id] = xmlDataId;
                }
            }
        }

        /// <summary>
        /// A layout field without a data key, or whose key the data lacks, is added empty.
        /// </summary>
        private void AddFelt(XElement felt, string feltNr, Func<string, XElement> dataFelt, Skema skema)
        {
            var xmlDataId = (string)felt.Element(_prgIdTag);
            // A field without a key gets null instead of a lookup; the lookup itself may also give
            // null, and both leave the field empty.
            _feltCreater.AddFelt(xmlDataId == null ? null : dataFelt(xmlDataId), feltNr, _feltCreater.getRubrikNr(feltNr), skema);
        }

        /// <summary>
        /// The numbered Skemas of a group; none when TempLayout removed the group.
        /// </summary>
        private static List<XElement> Skemaer(XDocument layout, string skemaGruppe)
        {
            // Every group with that name counts, and their Skemas are joined in document order.
            return layout.Descendants("SkemaGruppe").Where(e => (string)e.Attribute(Const.XmlAttributName) == skemaGruppe).Elements("Skema").ToList();
        }

        private SkemaViewModel AddNode(string caption, List<XElement> skemaer)
        {
            // The flag is true only when every Skema of the group is PDF-only.
            return skemaer.Any() ? _root.AddChild(new SkemaNavn(caption, skemaer.All(OnlyPdf))) : null;
        }

        /// <summary>
        /// The field number is the part of the numbered layout Id after its last comma.
        /// </summary>
        private void AddSkemaer(SkemaViewModel node, List<XElement> skemaer, Func<int, Skema> create, Func<int, string, XElement> dataFelt)
        {
            for (var i = 0; i < skemaer.Count; i++)
            {
                // The tree child and the model Skema are made in the same loop, so both follow the
                // layout's row order.
                node.AddChild(new SkemaNavn(skemaer[i].Attribute(Const.XmlAttributName).Value, OnlyPdf(skemaer[i])));
                var skema = create(i);
                // The for variable is one variable shared by all passes, so the lambda captures
                // this copy to keep the row of its own pass.
                var row = i;
                // The field number is the Id's last comma part, so an Id "a,b,c" gives "c".
                foreach (var felt in skemaer[i].Elements("Felt"))
                    AddFelt(felt, ModelFunc.ResolveLastIdFromId(felt.Element(Const.XmlTagId).Value), key => dataFelt(row, key), skema);
            }
        }

        /// <summary>
        /// The same rows as TempLayout counts: the newer key first, the older one when it finds none.
        /// </summary>
        private static IEnumerable<XElement> Rows(ProgramParams info, string id, string firstXmlId, string firstXmlIdOld)
        {
            var rows = info.XmlDataHandler.GetServicefradragRenteudgiftUnderholdsbidrag(id, firstXmlId, info.Person);
            // When the old key finds no rows either, the empty result is returned.
            if (info.XmlDataHandler.GetAntal(rows) == 0)
                rows = info.XmlDataHandler.GetServicefradragRenteudgiftUnderholdsbidrag(id, firstXmlIdOld, info.Person);
            return rows;
        }

        /// <summary>
        /// The key's part after '.' names the field of a row; '#' in it stands for the row's index.
        /// </summary>
        private static XElement RowFelt(XmlDataHandler handler, IEnumerable<XElement> rows, int i, string key)
        {
            // Maps the Skema position to the data's own row index, which then fills '#': key
            // "0460.Felt460Brutto_#" with index 3 gives "Felt460Brutto_3".
            var idx = handler.GetIndex(rows, i);
            return handler.GetFelt(rows, idx, ApFun.StringAfter(key, '.').Replace("#", Convert.ToString(idx)));
        }

        private static bool OnlyPdf(XElement skema)
        {
            // All is true for no Felts, so an empty Skema counts as PDF-only.
            return skema.Descendants("Felt").All(NoReporting);
        }

        private static bool NoReporting(XElement felt)
        {
            // A missing element reads as null and therefore counts as reported.
            return (string)felt.Element(Const.XmlTagNoReporting) == "1";
        }
    }
}
