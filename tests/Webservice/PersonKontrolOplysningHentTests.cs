/*
 * Deserializes hand-written PersonKontrolOplysningHent answers with XmlSerializer. The aim is to
 * confirm that the web-service types map the SOAP body's elements, namespaces, choice items and
 * optional values. ReadAnswer places a body fragment inside a root element that declares every
 * prefix the fragments use, then reads it as PersonKontrolOplysningHent_OType. One test follows a
 * person report down to its amount and marking. The other reads an error answer that carries no
 * report.
 */
using System.IO;
using System.Xml.Serialization;
using Dk.Zentevia.Tax.Webservice.PersonKontrolOplysningHent;
using Xunit;

namespace Tests.Webservice
{
    public class PersonKontrolOplysningHentTests
    {
        /// <summary>
        /// The template's {0} receives the body fragment. The root's default namespace puts
        /// unprefixed children in the ws namespace, and the k, p, cpr and cvr prefixes are declared
        /// once here for all fragments. Attributes use single quotes so the verbatim string needs
        /// no escaped double quotes.
        /// </summary>
        const string Answer = @"<PersonKontrolOplysningHent_O xmlns='urn:oio:skat:personskat:ws:1.0.0'
 xmlns:k='http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/' xmlns:p='urn:oio:skat:personskat:1.0.0'
 xmlns:cpr='http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/' xmlns:cvr='http://rep.oio.dk/cvr.dk/xml/schemas/2005/03/22/'>{0}</PersonKontrolOplysningHent_O>";

        // The answer element as it stands in the SOAP body (the message contract's body member).
        static PersonKontrolOplysningHent_OType ReadAnswer(string body)
        {
            // The XmlRootAttribute gives the same root name and namespace that the template
            // writes. XmlSerializer rejects a document whose root element does not match the one
            // it expects.
            var serializer = new XmlSerializer(typeof(PersonKontrolOplysningHent_OType),
                new XmlRootAttribute("PersonKontrolOplysningHent_O") { Namespace = "urn:oio:skat:personskat:ws:1.0.0" });
            return (PersonKontrolOplysningHent_OType)serializer.Deserialize(new StringReader(string.Format(Answer, body)));
        }

        [Fact]
        public void AnswerWithPersonReportReadsGroupSequenceAndStructure()
        {
            var answer = ReadAnswer(@"<k:HovedOplysningerSvar><k:SvarStruktur/></k:HovedOplysningerSvar>
<KontrolOplysningPersonRapport>
 <cpr:PersonCivilRegistrationIdentifier>0101701234</cpr:PersonCivilRegistrationIdentifier>
 <PersonName xmlns='http://rep.oio.dk/itst.dk/xml/schemas/2006/01/17/'>Anna Hansen</PersonName>
 <RapportOplysningGruppeStrukturListe><RapportOplysningGruppeStruktur>
  <p:RapportOplysningGruppeIdentifikator>20</p:RapportOplysningGruppeIdentifikator>
  <RapportOplysningSekvensListe><RapportOplysningSekvensStruktur><RapportOplysningStrukturListe><RapportOplysningStruktur>
   <IdentifikationListe><RapportOplysningIdentifikationStruktur><cvr:CVRnumberIdentifier>12345678</cvr:CVRnumberIdentifier></RapportOplysningIdentifikationStruktur></IdentifikationListe>
   <BeloebListe><RapportOplysningBeloebStruktur>
    <p:RapportOplysningBeloebKvalifikatorKode>SIB</p:RapportOplysningBeloebKvalifikatorKode>
    <p:RapportOplysningBeloeb>1234.50</p:RapportOplysningBeloeb><p:ValutaKode>EUR</p:ValutaKode>
   </RapportOplysningBeloebStruktur></BeloebListe>
   <MarkeringListe><RapportOplysningMarkeringStruktur>
    <p:RapportOplysningMarkeringKvalifikatorKode>HFS</p:RapportOplysningMarkeringKvalifikatorKode>
    <p:RapportOplysningMarkeringKode>11</p:RapportOplysningMarkeringKode><p:RapportOplysningMarkeringTekst>Loen</p:RapportOplysningMarkeringTekst>
   </RapportOplysningMarkeringStruktur></MarkeringListe>
  </RapportOplysningStruktur></RapportOplysningStrukturListe></RapportOplysningSekvensStruktur></RapportOplysningSekvensListe>
 </RapportOplysningGruppeStruktur></RapportOplysningGruppeStrukturListe>
</KontrolOplysningPersonRapport>");

            var rapport = answer.KontrolOplysningPersonRapport;
            // An empty SvarStruktur element reads as an empty collection, not null. The error test
            // at 521 sees the same property holding one item.
            Assert.Empty(answer.HovedOplysningerSvar.SvarStruktur);
            Assert.Equal("0101701234", rapport.PersonCivilRegistrationIdentifier);
            // PersonName declares its own default namespace in the fragment, and it still maps
            // onto the property.
            Assert.Equal("Anna Hansen", rapport.PersonName);
            var gruppe = Assert.Single(rapport.RapportOplysningGruppeStrukturListe);
            Assert.Equal("20", gruppe.RapportOplysningGruppeIdentifikator);
            var struktur = Assert.Single(Assert.Single(gruppe.RapportOplysningSekvensListe).RapportOplysningStrukturListe);
            var id = Assert.Single(struktur.IdentifikationListe);
            // The identifier is a choice element. ItemElementName records which element filled
            // Item, here the cvr-prefixed CVR number.
            Assert.Equal(ItemChoiceType.CVRnumberIdentifier, id.ItemElementName);
            Assert.Equal("12345678", id.Item);
            var beloeb = Assert.Single(struktur.BeloebListe);
            Assert.Equal("SIB", beloeb.RapportOplysningBeloebKvalifikatorKode);
            // XmlSerializer reads decimals in XML Schema format, so "1234.50" parses the same
            // under any thread culture.
            Assert.Equal(1234.50m, beloeb.RapportOplysningBeloeb);
            // The serializer sets ValutaKodeSpecified only because the ValutaKode element is
            // present. Without that element it would stay false and ValutaKode would keep its
            // default.
            Assert.True(beloeb.ValutaKodeSpecified);
            Assert.Equal(ValutaKodeType.EUR, beloeb.ValutaKode);
            var markering = Assert.Single(struktur.MarkeringListe);
            Assert.Equal("HFS", markering.RapportOplysningMarkeringKvalifikatorKode);
            Assert.Equal("11", markering.RapportOplysningMarkeringKode);
            Assert.Equal("Loen", markering.RapportOplysningMarkeringTekst);
        }

        [Fact]
        public void ErrorAnswerCarriesFejlItemInSvarStruktur()
        {
            var answer = ReadAnswer(@"<k:HovedOplysningerSvar><k:SvarStruktur><k:FejlStruktur>
 <k:FejlIdentifikator>4711</k:FejlIdentifikator><k:FejlTekst>Ukendt CPR</k:FejlTekst>
</k:FejlStruktur></k:SvarStruktur></k:HovedOplysningerSvar>");

            // SvarStruktur holds items of more than one type. The FejlStruktur element comes back
            // as a FejlStrukturType item, which the test checks with IsType before reading its
            // fields.
            var fejl = Assert.IsType<FejlStrukturType>(Assert.Single(answer.HovedOplysningerSvar.SvarStruktur));
            Assert.Equal("4711", fejl.FejlIdentifikator);
            Assert.Equal("Ukendt CPR", fejl.FejlTekst);
            // The error answer has no KontrolOplysningPersonRapport element, so that property
            // stays null.
            Assert.Null(answer.KontrolOplysningPersonRapport);
        }
    }
}
