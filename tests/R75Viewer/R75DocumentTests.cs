/*
 * Checks R75Document on the shared answer in three ways. It checks the tree built from the XML and
 * the error head of a failed answer. It also checks that choices saved to the state file come back
 * on a fresh document after LoadState. The class sits in the R75Viewer collection together with
 * the mapping tests, so xUnit does not run them in parallel; both use the static
 * R75Document.Mapping and the same state file path.
 */
using System.IO;
using System.Linq;
using R75Viewer.Model;
using R75Viewer.Model.Mappings;
using Xunit;

namespace Tests.R75Viewer
{
    [Collection("R75Viewer")]
    public class R75DocumentTests
    {
        [Fact]
        public void AnswerGivesTreeTextsAndValues()
        {
            var doc = new R75Document(R75Data.Answer);

            Assert.False(doc.Svar.HasError);
            var stamdata = Assert.IsType<StamdataIndholdElement>(doc.Indeks[0]);
            Assert.Equal("2020", stamdata.AarIdentifikator);
            Assert.Equal("Anna Hansen", stamdata.PersonNavn);
            Assert.Equal(R75Data.Cpr, stamdata.Cpr);
            Assert.Equal(new[] { "Vejen 1", "1000 Byen" }, stamdata.Adresse.AdresseLinjer);

            var gruppe = doc.Indeks[1];
            Assert.Equal("30 Depot", gruppe.Tekst);
            var sekvenser = gruppe.Indeks.Cast<SekvensIndholdElement>().ToList();
            // The first sequence takes its text from its identification's name. The second
            // sequence has no identification, and the test expects the text Sekvens 2 for it.
            Assert.Equal(new[] { "Banken", "Sekvens 2" }, sekvenser.Select(s => s.Tekst));

            var foerste = sekvenser[0].DataElementer;
            var id = Assert.IsType<IdentifikationData>(foerste[0]);
            Assert.Equal("CVRnumberIdentifier", id.IdentifikationsType);
            Assert.Equal("12345678", id.Identifikator);
            // The IND qualifier on the identification gives Indberetter mode.
            Assert.Equal(IdentifikationMode.Indberetter, id.Mode);
            var beloeb = Assert.IsType<BeloebData>(foerste[1]);
            Assert.Equal("61", beloeb.IndeksKode);
            Assert.Equal("Udbytte", beloeb.IndeksTekst);
            Assert.Equal("BEL", beloeb.KvalifikatorKode);
            Assert.Equal("EUR", beloeb.ValutaKode);
            Assert.Equal(1000.40m, beloeb.Beloeb);
            var markering = Assert.IsType<MarkeringData>(foerste[2]);
            Assert.Equal("J", markering.Kode);
            Assert.Equal("Noteret", markering.Tekst);

            var anden = sekvenser[1].DataElementer;
            // The second sequence's amount has no ValutaKode element, so the currency stays null
            // rather than empty.
            Assert.Null(((BeloebData)anden[0]).ValutaKode);
            Assert.Equal("Konto 42", Assert.IsType<ReferenceData>(anden[1]).Tekst);
            // Entries are numbered by the structure they came from within the sequence: the amount
            // and reference of the first structure, then the amount and marking of the second.
            Assert.Equal(new[] { 0, 0, 1, 1 }, anden.Select(e => e.StrukturIndeks));
        }

        [Fact]
        public void FejlGivesErrorAndItsMessage()
        {
            // A head with only a FejlStruktur and no report. The namespace is set as the default
            // on HovedOplysningerSvar and matches the k prefix in the shared answer.
            var doc = new R75Document(@"<PersonKontrolOplysningHent_OType>
 <HovedOplysningerSvar xmlns='http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/'><SvarStruktur>
  <FejlStruktur><FejlIdentifikator>4711</FejlIdentifikator><FejlTekst>Ukendt CPR</FejlTekst></FejlStruktur>
 </SvarStruktur></HovedOplysningerSvar></PersonKontrolOplysningHent_OType>");

            Assert.True(doc.Svar.HasError);
            // Svar joins one line per error, identifier and text separated by a space, and puts
            // CRLF between the lines.
            Assert.Equal("4711 Ukendt CPR", doc.Svar.GetErrorMessage());
        }

        [Fact]
        public void SavedChoiceIsThereAfterLoadStateOnNewDocument()
        {
            string map = R75Data.WriteTemp(R75Data.Map);
            // Start without a state file, so only the choices made in this test are read back.
            File.Delete(R75Data.StateFile);
            try
            {
                R75Document.Mapping = new R75Mapping(map);
                var doc = new R75Document(R75Data.Answer);
                doc.LoadState();
                var sekvens = (SekvensIndholdElement)doc.Indeks[1].Indeks[0];
                bool contentsChanged = false;
                // The handler keeps only the flag of the last change notice it receives.
                sekvens.Changed += (s, e) => contentsChanged = e.ContentsChanged;
                var beloeb = (BeloebData)sekvens.DataElementer[1];
                beloeb.Valgt = true;
                beloeb.Felt = "AktUnot";
                beloeb.OverrideWarning = true;
                beloeb.Factor = 0.5m;
                beloeb.Spec = "Depot 1";
                sekvens.Valgt = true;
                Assert.True(contentsChanged);
                // Writes the choices to the state file that the second document reads.
                doc.SaveState();

                var ny = new R75Document(R75Data.Answer);
                ny.LoadState();
                var nySekvens = (SekvensIndholdElement)ny.Indeks[1].Indeks[0];
                var nyBeloeb = (BeloebData)nySekvens.DataElementer[1];
                Assert.True(nySekvens.Valgt);
                Assert.True(nyBeloeb.Valgt);
                Assert.Equal("AktUnot", nyBeloeb.Felt);
                // FeltOrig keeps the mapped suggestion while Felt holds the user's override, and
                // both survive the round trip.
                Assert.Equal("AktNot", nyBeloeb.FeltOrig);
                Assert.True(nyBeloeb.OverrideWarning);
                Assert.Equal(0.5m, nyBeloeb.Factor);
                Assert.Equal("Depot 1", nyBeloeb.Spec);
                // SelectedElements holds the chosen amount alone, even though the sequence itself
                // is also chosen.
                Assert.Equal(new[] { nyBeloeb }, ny.SelectedElements);
            }
            finally
            {
                File.Delete(map);
                File.Delete(R75Data.StateFile);
            }
        }
    }
}
