using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml.Serialization;
using Dk.Zentevia.Tax.RenmeLia;
using Dk.Zentevia.Tax.RenmeLia.Client;
using Dk.Zentevia.Tax.RenmeLia.Model;
using Dk.Zentevia.Tax.RenmeLia.Model.Felter;
using Dk.Zentevia.Tax.RenmeLia.Model.Skemaer;
using Dk.Zentevia.Tax.RenmeLia.Properties;
using Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret;
using Xunit;

namespace Tests.RenmeLia
{
    public class ReportingTests : IDisposable
    {
        private readonly string _tempLayout = Path.GetTempFileName();
        private readonly string _logPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;

        public ReportingTests()
        {
            // The program runs on Danish Windows; amounts written as "250.000" are read back in the current culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("da-DK");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            File.Delete(_tempLayout);
            foreach (var dir in new[] { Settings.Default.WebServiceLogDir, _logPath })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        /// <summary>
        /// The worker's job (BackgroundWorkerOnDoWorkIndberet). The client's constructor builds SKATClient's binding,
        /// which Mono's WCF cannot make, so the client is made without it (FormatterServices.GetUninitializedObject):
        /// CreateSelvangivelse and Indberet up to the call need nothing the constructor sets. Indberet writes the
        /// request it sends (PersonSelvangivelseOpret_requesttoload.xml in the log folder) and stops at the missing
        /// transport; the request is read back from that file.
        /// </summary>
        private PersonSelvangivelseOpret_IType Indberet(SkatteyderData data, string xmlTestFile)
        {
            var client = (RenmeLiaClient)FormatterServices.GetUninitializedObject(typeof(RenmeLiaClient));
            client.CreateSelvangivelse("11223344", "0101801234", new SkatKundeModel("0101801234", 2023, data), DateTime.Now, _logPath, "dd-MM-yyyy");
            Assert.Throws<NullReferenceException>(() => client.Indberet(new RenmeLiaParamObject { PdfPath = "", XmlTestFile = xmlTestFile }));

            using (var reader = File.OpenText(Settings.Default.WebServiceLogDir + "\\PersonSelvangivelseOpret_requesttoload.xml"))
                return (PersonSelvangivelseOpret_IType)new XmlSerializer(typeof(PersonSelvangivelseOpret_IType)).Deserialize(reader);
        }

        [Fact]
        public void IndberetSendsTheMarkedFieldsWithTheCorrectedValues()
        {
            var data = DataParserTests.Parse(1, _tempLayout, out _);
            // Hent R75: SKAT's booked values, then the default marking.
            data.Selvangivelse.FindBeloebFelt("111").Konteret = "240.000";
            data.Selvangivelse.FindBeloebFelt("4830").Konteret = "1.500";
            data.SetDefaultIndberet();

            // The service deduction lacks its recipient: Valider stops btnIndberet_Click until it is deselected.
            Assert.NotEqual(string.Empty, data.Valider());
            data.FindServicefradragByIdx(0).SetIndberet(false);
            Assert.Equal(string.Empty, data.Valider());

            var request = Indberet(data, "");

            Assert.Equal("11223344", request.Indberetter.VirksomhedSENummerIdentifikator);
            Assert.Equal("0101801234", request.Angiver.PersonCivilRegistrationIdentifier);
            Assert.Equal("1", request.Selvangivelse.PersonSelvangivelseBeskatningsordningKode);
            // 111 with the corrected value, not the booked one; 221 by the rule of 184 = 1; 4830 equals the booked
            // value and 435 is not in the web service, so neither is marked.
            Assert.Equal(new[] { "111:250000", "221:0" }, request.Selvangivelse.BeloebsfeltListe.Select(f => f.BlanketFeltNummerIdentifikator + ":" + f.SelvangivelseFeltIndholdBeloeb));

            var regnskab = request.RegnskabAngivelseListe.Single();
            Assert.Equal(ItemChoiceType.SENummerIdentifikator, regnskab.Identifikator.ItemElementName);
            Assert.Equal("12345678", regnskab.Identifikator.Item);
            Assert.True(regnskab.RegnskabAngivelseOplysningsfritagelseIndikatorSpecified);
            Assert.False(regnskab.RegnskabAngivelseOplysningsfritagelseIndikator);
            Assert.True(regnskab.RegnskabAngivelseRevisorbistandIndikator);
            Assert.Equal("2", regnskab.RegnskabAngivelseRevisorbistandArtKode);
            Assert.Contains(regnskab.BeloebsfeltListe, f => f.BlanketFeltNummerIdentifikator == "638" && f.SelvangivelseFeltIndholdBeloeb == 400000);

            Assert.Equal(0.60m, request.EjendomAngivelseListe.Single().EjendomAngivelseEjerandelProcent);
            Assert.Null(request.ServiceFradragAngivelseListe);
        }

        // A foreign property is no part of the web service: the Danish property after it is still sent.
        [Fact]
        public void IndberetSendsTheDanishPropertyAfterAForeignOne()
        {
            var parsed = DataParserTests.Parse(1, _tempLayout, out _);
            parsed.SetDefaultIndberet();
            var data = new SkatteyderData();
            data.AddEjendom(new Ejendom { Dansk = false });
            data.AddEjendom(parsed.Ejendomme.Single());

            var request = Indberet(data, "");

            Assert.Equal(0.60m, request.EjendomAngivelseListe.Single().EjendomAngivelseEjerandelProcent);
        }

        // "Fravælg alle" on the first of two aftægtsydelser: only the second one's amount is sent.
        [Fact]
        public void IndberetSendsOnlyTheMarkedAftaegtsydelse()
        {
            var data = new SkatteyderData();
            foreach (var betalt in new[] { "1000", "2000" })
            {
                var bidrag = new Underholdsbidrag();
                bidrag.Felter.AddRange(Felter("411bt:3", "411betalt:" + betalt));
                bidrag.SetIndberet(true);
                data.AddUnderholdsbidrag(bidrag);
            }
            data.FindUnderholdsbidragByIdx(0).SetIndberet(false);

            Assert.Equal(new[] { 2000m }, Indberet(data, "").AftaegtYdelseListe);
        }

        // Hent R75's default marking takes an empty amount as zero: 129 is not sent when no wealth field holds an
        // amount, and 677 stays locked when 676 is empty.
        [Fact]
        public void DefaultMarkingTakesAnEmptyAmountAsZero()
        {
            var data = new SkatteyderData();
            data.Selvangivelse.Felter.AddRange(Felter("184:1", "129:5000", "221:"));
            var virksomhed = new Virksomhed();
            virksomhed.Felter.AddRange(Felter("602:12345678", "603:Nej", "676:", "677:100"));
            data.AddVirksomhed(virksomhed);

            data.SetDefaultIndberet();

            Assert.False(data.Selvangivelse.FindBeloebFelt("129").Indberet);
            Assert.True(virksomhed.FindBeloebFelt("677").Laast);
        }

        private static BeloebFelt[] Felter(params string[] felter)
        {
            return felter.Select(x => new BeloebFelt { FeltNummer = x.Split(':')[0], Rettet = x.Split(':')[1], InDataXml = true, InRenmeLiaWebservice = true }).ToArray();
        }

        // 603 "Ja" brings 604 as the reason, 607 "Ja" brings 608 as the kind; "Nej" gives false without them;
        // any other answer leaves the indicator unspecified.
        [Theory]
        [InlineData("Ja", true, true, "1", "2")]
        [InlineData("Nej", true, false, null, null)]
        [InlineData("", false, false, null, null)]
        public void ResolvesThe603And607Answers(string answer, bool specified, bool value, string aarsag, string art)
        {
            var felter = Felter("603:" + answer, "604:1", "607:" + answer, "608:2");
            var regnskab = new PersonSelvangivelseOpret_ITypeRegnskabAngivelse();

            RenmeLiaClient.ResolveFelt603And604Values(new BeloebFelter(felter), regnskab);
            RenmeLiaClient.ResolveFelt607And608Values(new BeloebFelter(felter), regnskab);

            Assert.Equal(new object[] { specified, value, aarsag }, new object[] { regnskab.RegnskabAngivelseOplysningsfritagelseIndikatorSpecified, regnskab.RegnskabAngivelseOplysningsfritagelseIndikator, regnskab.RegnskabAngivelseOplysningsfritagelseAarsagKode });
            Assert.Equal(new object[] { specified, value, art }, new object[] { regnskab.RegnskabAngivelseRevisorbistandIndikatorSpecified, regnskab.RegnskabAngivelseRevisorbistandIndikator, regnskab.RegnskabAngivelseRevisorbistandArtKode });
        }

        // Field 435 holds a company result, but before Hent R75 marks the company's accounts nothing of them is sent.
        [Fact]
        public void WarningWhenACompanyResultIsSentWithoutTheAccounts()
        {
            var data = DataParserTests.Parse(1, _tempLayout, out _);
            Assert.NotEqual(string.Empty, data.Warning());

            data.SetDefaultIndberet();
            Assert.Equal(string.Empty, data.Warning());
        }

        // btnRunTest_Click: no data file is parsed; the earlier request file replaces the one built and is sent again.
        [Fact]
        public void TestRequestResendsTheEarlierRequestFile()
        {
            Directory.CreateDirectory(_logPath);
            var earlier = Path.Combine(_logPath, "earlier.xml");
            using (var writer = File.CreateText(earlier))
                new XmlSerializer(typeof(PersonSelvangivelseOpret_IType)).Serialize(writer, new PersonSelvangivelseOpret_IType
                {
                    HovedOplysninger = new HovedOplysningerType { TransaktionIdentifikator = "earlier" },
                    Angiver = new PersonSelvangivelseOpret_ITypeAngiver { PersonCivilRegistrationIdentifier = "0202801234" }
                });

            var request = Indberet(new SkatteyderData(), earlier);

            Assert.Equal("earlier", request.HovedOplysninger.TransaktionIdentifikator);
            Assert.Equal("0202801234", request.Angiver.PersonCivilRegistrationIdentifier);
        }
    }
}
