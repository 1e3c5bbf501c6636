using System;
using System.Collections;
using System.IO;
using System.Linq;
using Dk.Zentevia.Tax.RenmeLia;
using Dk.Zentevia.Tax.RenmeLia.Model;
using Dk.Zentevia.Tax.RenmeLia.Properties;
using Xunit;

namespace Tests.RenmeLia
{
    public class DataParserTests : IDisposable
    {
        private readonly string _tempLayout = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(_tempLayout);
        }

        /// <summary>
        /// The start-up job as MainWindow.ParseData runs it on the test pair: the temporary layout, then DataParser.
        /// SetValues and SetXmlHandler name WPF types, so the handler they make is set here the same way.
        /// </summary>
        internal static SkatteyderData Parse(short person, string tempLayout, out DataParser parser)
        {
            var info = new ProgramParams(new LogPathResolver(), new WinMessages(), new Hashtable())
            {
                XmlDataFile = NovaXmlDataHandlerTests.DataFile("data.xml"),
                LayoutFile = NovaXmlDataHandlerTests.DataFile("layout.xml"),
                TempLayoutFile = tempLayout,
                Person = person
            };
            info.XmlDataHandler = NovaXmlDataHandlerTests.Handler();
            new TempLayout(info).CreateTempLayoutFile();

            var skatteyderData = new SkatteyderData();
            parser = new DataParser(info, skatteyderData.Root);
            parser.Parse(skatteyderData, info);
            return skatteyderData;
        }

        [Theory]
        [InlineData(1, "250.000", "12345678", "60")]
        [InlineData(2, "180.000", "87654321", "40")]
        public void ParseFillsTheFormsAndTheTreeForThePerson(short person, string loen, string seNummer, string andel)
        {
            var data = Parse(person, _tempLayout, out _);

            var felt = data.Selvangivelse.FindBeloebFelt("111");
            Assert.Equal(new[] { "111", "1", "Lønindkomst", loen }, new[] { felt.VisibleFeltNummer, felt.RubrikNummer, felt.Tekst, felt.Rettet });
            Assert.True(felt.InDataXml && felt.InRenmeLiaWebservice);
            Assert.False(data.Selvangivelse.FindBeloebFelt("435").InRenmeLiaWebservice);

            // Only the company the person owns a share of, and the property with the person's own share (735).
            var virksomhed = data.Virksomheder.Single();
            Assert.Same(virksomhed, data.FindVirksomhedBySeNummer("1", seNummer));
            Assert.Equal(seNummer, virksomhed.FindBeloebFelt("602").Rettet);
            var ejendom = data.FindEjendomBySeNummer("1,1234");
            Assert.True(ejendom.Dansk);
            Assert.Equal(andel, ejendom.FindBeloebFelt("735").Rettet);

            // The tree: personal income with the layout's Skemas, then a node per company and property,
            // whose captions find the forms again as FilterFelter and Pdf do.
            var root = data.Root.Children;
            Assert.Equal(Resources.strSelvangivelse, root[0].Name);
            Assert.Equal(new[] { "Personlig indkomst", "Kapitalindkomst" }, root[0].Children.Select(x => x.Name));
            Assert.Equal(Resources.strTeeViewVirksomheder, root[1].Name);
            Assert.Same(virksomhed, data.FindVirksomhedByHeader(root[1].Children.Single().Name));
            Assert.Equal(Resources.strTreeViewEjendomme, root[2].Name);
            Assert.Same(ejendom, data.FindEjendomByHeader(root[2].Children.Single().Name));
        }

        [Fact]
        public void LayoutFieldTheDataLacksIsAddedEmpty()
        {
            var felt = Parse(1, _tempLayout, out _).Selvangivelse.FindBeloebFelt("221");

            Assert.False(felt.InDataXml);
            Assert.Equal("0", felt.Rettet);
            Assert.Equal("Overskud af virksomhed", felt.Tekst);
        }

        [Fact]
        public void GetIdFeltMapsInternalToVisibleNumbers()
        {
            var data = Parse(1, _tempLayout, out var parser);

            Assert.Equal("483", parser.GetIdFelt()["4830"]);
            Assert.Equal("483", data.Selvangivelse.FindBeloebFelt("4830").VisibleFeltNummer);
        }

        // "Tilvælg alle" on the service deduction, whose recipient number is empty in the data.
        [Fact]
        public void ValiderReportsAnIncompleteForm()
        {
            var data = Parse(1, _tempLayout, out _);
            Assert.Equal(string.Empty, data.Valider());

            Assert.Equal(Resources.strTreeViewServicefradrag, data.Root.Children[3].Name);
            data.FindServicefradragByHeader(data.Root.Children[3].Children.Single().Name).SetIndberet(true);

            Assert.NotEqual(string.Empty, data.Valider());
        }
    }
}
