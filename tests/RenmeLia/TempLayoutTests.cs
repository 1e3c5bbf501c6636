/*
 * Runs TempLayout.CreateTempLayoutFile over layout.xml with data.xml, or with an in-memory copy
 * edited per test, and checks the layout it writes. Repeated groups get one numbered Skema per
 * data row that has a share for person 1. Groups left without rows disappear, and fields of a
 * foreign property are marked as not reported. Each CreateTempLayout call writes to its own
 * temporary file and deletes it after loading.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Dk.Zentevia.Tax.RenmeLia;
using Dk.Zentevia.Tax.RenmeLia.Model;
using Xunit;

namespace Tests.RenmeLia
{
    public class TempLayoutTests
    {
        /// <summary>
        /// Sets ProgramParams up like DataParserTests.Parse, except that no XmlDataFile is set and
        /// the handler is built from the given document. Person is fixed at 1.
        /// </summary>
        private static XDocument CreateTempLayout(XDocument data, out TempLayout tempLayout)
        {
            var info = new ProgramParams(new LogPathResolver(), new WinMessages(), new Hashtable())
            {
                LayoutFile = NovaXmlDataHandlerTests.DataFile("layout.xml"),
                TempLayoutFile = Path.GetTempFileName(),
                Person = 1
            };
            info.XmlDataHandler = NovaXmlDataHandlerTests.Handler(data);
            tempLayout = new TempLayout(info);
            tempLayout.CreateTempLayoutFile();
            // The whole file is read into memory first, so deleting it on the next line does not
            // affect the returned document.
            var result = XDocument.Load(info.TempLayoutFile);
            File.Delete(info.TempLayoutFile);
            return result;
        }

        private static XElement Gruppe(XDocument layout, string name)
        {
            // SingleOrDefault gives null for a removed group, which is what the absence asserts
            // test. It would throw if two groups shared a name.
            return layout.Descendants("SkemaGruppe").SingleOrDefault(g => (string)g.Attribute("name") == name);
        }

        [Fact]
        public void WritesOneNumberedSkemaPerDataRow()
        {
            TempLayout tempLayout;
            var layout = CreateTempLayout(XDocument.Load(NovaXmlDataHandlerTests.DataFile("data.xml")), out tempLayout);

            // Only the company with a share for person 1.
            var virk = Gruppe(layout, "Virksomheder (regnskabsoplysninger)").Elements("Skema").Single();
            Assert.Equal("Virksomhed 1 (SE nr.: 12345678)", (string)virk.Attribute("name"));
            // Field ids take the form row, key, field number: row 1, SE number 12345678, field
            // 602. The property uses its number 1234, and the service deduction at 416 has no key
            // part.
            Assert.Equal("1,12345678,602", virk.Element("Felt").Element("Id").Value);
            var ejendom = Gruppe(layout, "Ejendomme").Elements("Skema").Single();
            Assert.Equal("Ejendom 1 (nr.: 1234)", (string)ejendom.Attribute("name"));
            Assert.Equal("1,1234,703", ejendom.Element("Felt").Element("Id").Value);
            // A Danish property carries no NoRenmeLiaReporting element at all.
            Assert.Null(ejendom.Element("Felt").Element("NoRenmeLiaReporting"));
            var service = Gruppe(layout, "Servicefradrag").Elements("Skema").Single();
            Assert.Equal("Servicefradrag 1", (string)service.Attribute("name"));
            Assert.Equal("1,460b", service.Element("Felt").Element("Id").Value);
            // Groups without data rows are removed; the Selvangivelse stays as it is.
            Assert.Null(Gruppe(layout, "Renteudgifter af anden gæld"));
            Assert.Null(Gruppe(layout, "Underholdsbidrag"));
            Assert.Null(Gruppe(layout, "Udenlandske indkomster og fradrag"));
            // The Selvangivelse keeps the layout's own two Skemas; they are not repeated per row.
            Assert.Equal(2, Gruppe(layout, "Selvangivelse").Elements("Skema").Count());
            Assert.Equal("Virksomhed 1 (SE nr.: 12345678)", tempLayout.FirstVirk);
            // With no interest group written, FirstRenteudgift stays an empty string rather than
            // null.
            Assert.Equal("", tempLayout.FirstRenteudgift);
        }

        [Fact]
        public void MarksAForeignPropertyNotReportedAndDropsGroupsWithoutShare()
        {
            var data = XDocument.Load(NovaXmlDataHandlerTests.DataFile("data.xml"));
            var dansk = data.Descendants("FIELD").Single(f => (string)f.Attribute("name") == "1:Dansk");
            // Flipping the property's Dansk field makes it foreign, which should mark each of its
            // fields with NoRenmeLiaReporting.
            dansk.SetAttributeValue("value", "False");
            TempLayout tempLayout;

            var layout = CreateTempLayout(data, out tempLayout);

            Assert.All(Gruppe(layout, "Ejendomme").Descendants("Felt"), f => Assert.Equal("1", f.Element("NoRenmeLiaReporting").Value));

            // The second layout is built from the same edited document, so the property is both
            // foreign and now has a zero share for person 1.
            data.Descendants("FIELD").Single(f => (string)f.Attribute("name") == "1:EjerAndel_1").SetAttributeValue("value", "0");
            data.Descendants("FIELD").First(f => (string)f.Attribute("name") == "1:Person1").SetAttributeValue("value", "False");
            layout = CreateTempLayout(data, out tempLayout);

            // Rows without a share for the person leave no empty group behind.
            Assert.Null(Gruppe(layout, "Ejendomme"));
            Assert.Null(Gruppe(layout, "Virksomheder (regnskabsoplysninger)"));
        }
    }
}
