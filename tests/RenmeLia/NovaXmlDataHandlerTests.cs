/*
 * Tests NovaXmlDataHandler against the shared data.xml fixture and provides the path and handler
 * helpers that the other RenmeLia test classes reuse. DataFile finds fixtures through the caller's
 * source path, so the tests read from the source tree, not the build output. Handler loads a fresh
 * data.xml unless it is given a document, so a test can edit the XML in memory before the handler
 * sees it.
 */
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Dk.Zentevia.Tax.RenmeLia;
using Xunit;

namespace Tests.RenmeLia
{
    public class NovaXmlDataHandlerTests
    {
        /// <summary>
        /// The compiler fills `here` with the full path of the calling source file. Callers in
        /// DataParserTests and TempLayoutTests share this folder, so they resolve to the same Data
        /// directory.
        /// </summary>
        internal static string DataFile(string name, [CallerFilePath] string here = "")
        {
            return Path.Combine(Path.GetDirectoryName(here), "Data", name);
        }

        /// <summary>
        /// Passing null loads a new copy on every call, so edits one test makes to its own
        /// XDocument never reach another test.
        /// </summary>
        internal static XmlDataHandler Handler(XDocument data = null)
        {
            return new NovaXmlDataHandler { XdocDatafile = data ?? XDocument.Load(DataFile("data.xml")) };
        }

        [Fact]
        public void ReadsTheDataFileForThePerson()
        {
            var handler = Handler();
            var indkomst = handler.GetIndkomstSection();

            Assert.Single(indkomst);
            Assert.Equal("dd-MM-yyyy", handler.GetDateFormat());
            // '#' in the key stands for the person.
            Assert.Equal("250000", handler.SingleFieldValue(handler.GetSingleOrDefault(indkomst, "SKAT,Felt111_#", "1")));
            Assert.Equal("180000", handler.SingleFieldValue(handler.GetSingleOrDefault(indkomst, "SKAT,Felt111_#", "2")));
            // A field the data lacks gives null here. DataParserTests relies on this when it adds
            // field 221 empty.
            Assert.Null(handler.GetSingleOrDefault(indkomst, "SKAT,Felt221_#", "1"));

            var ejendom = handler.GetEjendomme().Single();
            Assert.Equal("1234", handler.GetEjendomNr(ejendom));
            // The same property splits 60/40 between persons 1 and 2, and the per-person share is
            // passed as the second argument.
            Assert.Equal(60, handler.GetEjendomAndel(ejendom, 1));
            Assert.Equal(40, handler.GetEjendomAndel(ejendom, 2));
            Assert.Equal("1234", handler.SingleFieldValue(handler.GetEjendomsFelt(ejendom, "EJENDOMMEINPUT.1:EjendomsNr", 1)));

            var virksomheder = handler.GetVirksomhed(1).ToList();
            Assert.Equal(new[] { "12345678", "87654321" }, virksomheder.Select(handler.GetVirksomhedNr));
            // Person 1 holds 100 in the first company and 0 in the second. That zero is why only
            // one company reaches person 1's layout and forms.
            Assert.Equal(new double[] { 100, 0 }, virksomheder.Select(v => handler.GetVirksomhedAndel(v, 1)));
        }

        [Fact]
        public void CountsOnlySpecRowsWithAnAmount()
        {
            var data = XDocument.Load(DataFile("data.xml"));
            var spec = data.Descendants("FORM").Single(f => (string)f.Attribute("name") == "UNDERSPECSERVICE1");
            // Adds row 2 with amount 0 and row 3 with amount 900 after the fixture's existing row
            // 1.
            spec.Add(new XElement("FIELD", new XAttribute("name", "1:2:BeloebExMoms"), new XAttribute("value", "0")),
                new XElement("FIELD", new XAttribute("name", "1:3:BeloebExMoms"), new XAttribute("value", "900")));
            var handler = Handler(data);

            var rows = handler.GetServicefradragRenteudgiftUnderholdsbidrag("0460", "INPUTDKINDKSLUT:1,1:Felt460Brutto_#.1:#:BoligType", 1);

            // Row 2's zero amount is not counted, so rows 1 and 3 give 2.
            Assert.Equal(2, handler.GetAntal(rows));
            // Zero-row skipping also shifts positions: counted position 1 maps to row number 3,
            // not 2.
            Assert.Equal(3, handler.GetIndex(rows, 1));
            // Key 0485 has no rows in the fixture and yields an empty sequence rather than null.
            Assert.Empty(handler.GetServicefradragRenteudgiftUnderholdsbidrag("0485", "INPUTDKINDKSLUT:1,1:Felt485_#.1:#:RenteudgiftType", 1));
        }
    }
}
