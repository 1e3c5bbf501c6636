/*
 * Exercises the mapping and what depends on it. It covers the suggested fields, certainty and rule
 * results per entry, field lookup in the catalogue, and the user and customer state files. It also
 * covers the export of chosen rows and the licence condition behind locked securities rows. Open
 * builds the document in MainWindow's order: answer, mapping from a temporary -map file, then
 * LoadState with no leftover state file. The catalogue test relies on Open having loaded the map.
 * Tests that change the shared user reset it in finally.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using R75Viewer.Model;
using R75Viewer.Model.Eksport;
using R75Viewer.Model.Felter;
using R75Viewer.Model.Mappings;
using R75Viewer.Model.UserSettings;
using Xunit;

namespace Tests.R75Viewer
{
    [Collection("R75Viewer")]
    public class R75MappingTests
    {
        // The document as MainWindow opens it: the answer, then the -map file, then LoadState.
        static R75Document Open()
        {
            string map = R75Data.WriteTemp(R75Data.Map);
            File.Delete(R75Data.StateFile);
            R75Document.Mapping = new R75Mapping(map);
            // The mapping keeps working after its file is deleted, so the file is needed only
            // while R75Mapping is built.
            File.Delete(map);
            var doc = new R75Document(R75Data.Answer);
            doc.LoadState();
            return doc;
        }

        static SekvensIndholdElement Sekvens(R75Document doc, int n)
        {
            return (SekvensIndholdElement)doc.Indeks[1].Indeks[n];
        }

        [Fact]
        public void MapGivesSuggestedFieldsCertaintyAndRuleResults()
        {
            var doc = Open();

            // Index 61: the rule (marking NOT = J in the same structure) holds in the first sequence only.
            var noteret = Sekvens(doc, 0).DataElementer[1];
            Assert.Equal("AktNot", noteret.Felt);
            // Certainty 2 comes from a field chosen by a rule that holds. The ruleless index 32
            // below gives 1, and an entry without a mapping set gives 0.
            Assert.Equal(2, noteret.RawCertainty);
            Assert.Equal(new[] { "AktNot" }, noteret.ValidByRule);
            var unoteret = Sekvens(doc, 1).DataElementer[2];
            Assert.Equal("AktUnot", unoteret.Felt);
            // Same index, but the marking here is N, so the rule fails and the ruleless AktUnot is
            // taken.
            Assert.Empty(unoteret.ValidByRule);

            // Index 32: two fields without rules are uncertain; the empty set is not to be mapped.
            var renter = Sekvens(doc, 1).DataElementer[0];
            Assert.Equal("RenteInd", renter.FeltOrig);
            Assert.Equal(1, renter.RawCertainty);
            renter.OverrideWarning = true;
            // Setting OverrideWarning raises the reported Certainty to 2 while the raw value was
            // 1.
            Assert.Equal(2, renter.Certainty);
            // Entry 1 of the second sequence is the reference under 32/KTO, whose empty mapping
            // set hides it.
            Assert.True(Sekvens(doc, 1).DataElementer[1].Hidden);

            var markering = Sekvens(doc, 0).DataElementer[2];
            // The marking's qualifier NOT under index 61 matches no mapping set, so it gets no
            // set, an empty field and certainty 0.
            Assert.Null(markering.MappingSet);
            Assert.Equal("", markering.Felt);
            Assert.Equal(0, markering.Certainty);
        }

        [Fact]
        public void CatalogueRefusesUnknownFieldAndGivesKnownInItsCase()
        {
            Open();

            // An unknown name gives null and false rather than an exception. Lookup ignores case
            // and returns the catalogue's spelling.
            Assert.Null(FeltManager.Current.CaseFelt("Findes"));
            Assert.False(FeltManager.Current.FeltExists("Findes"));
            Assert.Equal("AktNot", FeltManager.Current.CaseFelt("aktnot"));
            Assert.True(FeltManager.Current.FeltExists("AktNot"));
            // A field's screen is the ShortName of the Screen that lists it.
            Assert.Equal("AKT", FeltManager.Current.GetFeltScreen("AktNot"));
        }

        [Fact]
        public void StateFilesAreReadBack()
        {
            // Both paths lie in new random folders, so each run starts with no files. The folders
            // are removed afterwards.
            string ucfg = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "user.xml");
            string ccfg = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "customer.xml");
            UserData userData = Users.CurrentUser.UserData;
            try
            {
                userData.SeNummer = "12345678";
                // The user file fills SeNummer only when it is empty. It is set here, so the first
                // load keeps it.
                UserStateManager.LoadSettings(ucfg);
                CustomerStateManager.LoadSettings(ccfg);
                Assert.Null(CustomerStateManager.CertificateThumbprint);
                CustomerStateManager.CertificateThumbprint = "AB12";
                // Both managers write the CVR from the current user's SeNummer. The user file also
                // gets the certificate thumbprint, which is empty unless a certificate is set.
                UserStateManager.SaveSettings();
                CustomerStateManager.SaveSettings();

                // With SeNummer cleared, the reload has to take it from the user file.
                userData.SeNummer = null;
                UserStateManager.LoadSettings(ucfg);
                CustomerStateManager.LoadSettings(ccfg);
                Assert.Equal("12345678", userData.SeNummer);
                Assert.Equal("AB12", CustomerStateManager.CertificateThumbprint);
            }
            finally
            {
                // Reset the shared user, so later tests start without an SE number.
                userData.SeNummer = null;
                Directory.Delete(Path.GetDirectoryName(ucfg), true);
                Directory.Delete(Path.GetDirectoryName(ccfg), true);
            }
        }

        [Fact]
        public void ExportWritesChosenRowsWithFieldValueAfterFactorAndSpec()
        {
            var doc = Open();
            var aktie = (BeloebData)Sekvens(doc, 0).DataElementer[1];
            aktie.Valgt = true;
            aktie.Factor = 0.5m;
            aktie.Spec = "Depot 1";
            // The second sequence's 250 under RenteInd, chosen with no factor, is exported
            // unchanged under screen REN.
            Sekvens(doc, 1).DataElementer[0].Valgt = true;
            Sekvens(doc, 0).DataElementer[2].Valgt = true;   // chosen, but no field
            string outFile = Path.GetTempFileName();
            try
            {
                // The handler takes the document's selected elements and writes them as FORM
                // elements holding FIELD elements.
                var handler = new EksporterHandler();
                handler.AddRange(doc.SelectedElements);
                handler.Eksporter(outFile);

                var forms = XDocument.Load(outFile).Root.Elements("FORM").ToList();
                // Forms are named by screen ShortName, AKT before REN. The chosen marking has no
                // field and yields no FIELD.
                Assert.Equal(new[] { "AKT", "REN" }, forms.Select(f => (string)f.Attribute("name")));
                var aktNot = forms[0].Elements("FIELD").Single();
                Assert.Equal("AktNot", (string)aktNot.Attribute("name"));
                // 1000.40 × 0.5 = 500.20, which the export writes as the whole number 500.
                Assert.Equal("500", (string)aktNot.Attribute("value"));
                Assert.Equal("Depot 1", (string)aktNot.Attribute("spec"));
                var rente = forms[1].Elements("FIELD").Single();
                Assert.Equal("RenteInd", (string)rente.Attribute("name"));
                Assert.Equal("250", (string)rente.Attribute("value"));
            }
            finally
            {
                File.Delete(outFile);
            }
        }

        [Fact]
        public void WithLicenceCheckAndNoLicenceSecuritiesRowIsLocked()
        {
            var doc = new R75Document(R75Data.Answer);
            // Index 61, from the first sequence's first amount. The test asserts that it is among
            // the securities indices.
            string indeks = Sekvens(doc, 0).DataElementer[1].IndeksKode;
            UserData userData = Users.CurrentUser.UserData;
            try
            {
                userData.AnvendLicens = true;   // -lic

                // SimpleViewRow locks the grid under this condition; it cannot load under Mono (WPF).
                Assert.Contains(indeks, new Constants().AktieIndekser);
                Assert.True(Users.CurrentUser.UseLicense);
                // With the check on and no securities licence, both parts of the locking condition
                // hold.
                Assert.False(Users.CurrentUser.HasLicenseToVaerdiPapir);
            }
            finally
            {
                // Turn the check off again, since every test shares this user.
                userData.AnvendLicens = false;
            }
        }
    }
}
