/*
 * These tests check that the generated proxy types for the self-assessment call write and read the
 * XML the service uses. The XmlSerializer for each message is built from the message contract's
 * single body field, the same way in both directions. Requests are serialized to a string and
 * reparsed with LINQ to XML, so the tests can check element names and namespaces. The answer test
 * feeds a literal response document to the reverse serializer and checks the typed objects it
 * produces.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using System.Xml.Serialization;
using Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret;
using Xunit;

namespace Tests.Webservice
{
    public class PersonSelvangivelseOpretTests
    {
        /// <summary>
        /// Namespaces in the {namespace}local form, so that Ws + "Selvangivelse" is a full XName
        /// that can be passed to Element and Descendants.
        /// </summary>
        const string Ws = "{urn:oio:skat:selvangivelse:ws:1.0.2}";
        const string Sa = "{urn:oio:skat:selvangivelse:1.0.0}";

        // The serializer for the body part of a message contract, named as the contract names it.
        static XmlSerializer BodySerializer(Type message)
        {
            // Single throws unless the contract type has exactly one public field, and the
            // attribute lookup below throws unless that field carries MessageBodyMemberAttribute,
            // so a contract of any other shape fails here instead of giving a wrong root.
            var field = message.GetFields().Single();
            var body = (MessageBodyMemberAttribute)field.GetCustomAttributes(typeof(MessageBodyMemberAttribute), false).Single();
            // The XmlRootAttribute overrides the root name and namespace of the field's type. For
            // the request, this yields the PersonSelvangivelseOpret_I root that the first test
            // checks against the Ws namespace.
            return new XmlSerializer(field.FieldType, new XmlRootAttribute(field.Name) { Namespace = body.Namespace });
        }

        static XElement Serialize(PersonSelvangivelseOpret_IType request)
        {
            // The XML goes through a StringWriter rather than straight into an XDocument, so the
            // assertions read exactly the text the serializer produced.
            var writer = new StringWriter();
            BodySerializer(typeof(getPersonSelvangivelseOpretRequest)).Serialize(writer, request);
            return XElement.Parse(writer.ToString());
        }

        [Fact]
        public void RequestIsPersonSelvangivelseOpret_IWithItsPartsInTheirNamespaces()
        {
            var xml = Serialize(new PersonSelvangivelseOpret_IType
            {
                HovedOplysninger = new HovedOplysningerType { TransaktionIdentifikator = "T1" },
                Selvangivelse = new PersonSelvangivelseOpret_ITypeSelvangivelse
                {
                    BeloebsfeltListe = new[] { new PersonSelvangivelseOpret_ITypeSelvangivelseBeloebsfelt { BlanketFeltNummerIdentifikator = "11", SelvangivelseFeltIndholdBeloeb = 1234.5m } }
                }
            });

            // XName.ToString gives the {namespace}local form, so this checks the root's namespace
            // as well as its name.
            Assert.Equal(Ws + "PersonSelvangivelseOpret_I", xml.Name.ToString());
            // The header and its fields sit in the basis/kontekst namespace, not in Ws. A wrong
            // namespace makes Element return null, and the string cast then yields null, so the
            // test fails on the value.
            Assert.Equal("T1", (string)xml.Element("{http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/}HovedOplysninger")
                .Element("{http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/}TransaktionIdentifikator"));
            // Each array item is written inside a BeloebsfeltListe wrapper, one Beloebsfelt
            // element per item.
            var felt = xml.Element(Ws + "Selvangivelse").Element(Ws + "BeloebsfeltListe").Element(Ws + "Beloebsfelt");
            Assert.Equal("11", (string)felt.Element("{http://rep.oio.dk/skat.dk/eindkomst/class/blanketfelt/xml/schemas/20071202/}BlanketFeltNummerIdentifikator"));
            // The decimal cast parses the element text, so 1234.5m must survive a trip through its
            // XML text form.
            Assert.Equal(1234.5m, (decimal)felt.Element(Sa + "SelvangivelseFeltIndholdBeloeb"));
        }

        // The list parts as RenmeLiaClient fills them: each choice is written under the element its ItemElementName or type names.
        [Fact]
        public void ListPartsAreWrittenUnderTheElementsOfTheirChoices()
        {
            var xml = Serialize(new PersonSelvangivelseOpret_IType
            {
                RegnskabAngivelseListe = new[] { new PersonSelvangivelseOpret_ITypeRegnskabAngivelse { Identifikator = new PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator { Item = "12345678", ItemElementName = ItemChoiceType.SENummerIdentifikator } } },
                ServiceFradragAngivelseListe = new[] { new ServiceFradragAngivelseStrukturType {
                    BoligTypeValg = new ServiceFradragAngivelseStrukturTypeBoligTypeValg { Item = new ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsbolig {
                        SaelgerIdentifikationValg = new ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsboligSaelgerIdentifikationValg { Item = "0101011234", ItemElementName = ItemChoiceType1.SaelgerCPRNummerIdentifikator } } },
                    ServicefradragBetalingDato = new DateTime(2020, 5, 1) } },
                BoerneBidragAngivelseListe = new[] { new BoerneBidragAngivelseStrukturType {
                    BarnIdentifikationValg = new BoerneBidragAngivelseStrukturTypeBarnIdentifikationValg { Item = "0101101234" },
                    PeriodeValg = new BoerneBidragAngivelseStrukturTypePeriodeValg { Item = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaret {
                        BidragTypeValg = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValg { Item = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgBeloebEfterAftale { UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb = 1500m } } } } } },
                GaeldTilPrivatRenteUdgiftAngivelseListe = new[] { new GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType {
                    RenteUdgiftAndenGaeldGaeldTilPrivatBeloeb = 800m,
                    KreditorIdentifikationValg = new GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg { Item = "87654321", ItemElementName = ItemChoiceType3.KreditorCVRNummerIdentifikator } } }
            });

            // The choice value SENummerIdentifikator comes out as an element named
            // VirksomhedSENummerIdentifikator in the virksomhed namespace, so the element name
            // does not match the enum member. Single also requires exactly one Identifikator
            // anywhere in the tree.
            Assert.Equal("12345678", (string)xml.Descendants(Ws + "Identifikator").Single().Element("{http://rep.oio.dk/skat.dk/motor/class/virksomhed/xml/schemas/20080401/}VirksomhedSENummerIdentifikator"));
            var bolig = xml.Element(Ws + "ServiceFradragAngivelseListe").Element(Ws + "ServiceFradragAngivelseStruktur").Element(Ws + "BoligTypeValg");
            // With ItemElementName set to SaelgerCPRNummerIdentifikator, the string Item is
            // written under that name in the Sa namespace, nested inside the Helaarsbolig wrapper
            // that the Item's type selects.
            Assert.Equal("0101011234", (string)bolig.Element(Ws + "Helaarsbolig").Element(Ws + "SaelgerIdentifikationValg").Element(Sa + "SaelgerCPRNummerIdentifikator"));
            var barn = xml.Element(Ws + "BoerneBidragAngivelseListe").Element(Ws + "BoerneBidragAngivelseStruktur");
            // No ItemElementName is set for this choice, and the child is expected as
            // PersonCivilRegistrationIdentifier in the CPR namespace.
            Assert.Equal("0101101234", (string)barn.Element(Ws + "BarnIdentifikationValg").Element("{http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/}PersonCivilRegistrationIdentifier"));
            // Three nested choices are resolved by the types of their Items: HeleAaret, then
            // BidragTypeValg, then BeloebEfterAftale, each becoming its own element level.
            Assert.Equal(1500m, (decimal)barn.Element(Ws + "PeriodeValg").Element(Ws + "HeleAaret").Element(Ws + "BidragTypeValg").Element(Ws + "BeloebEfterAftale").Element(Sa + "UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb"));
            // Descendants with Single is used because the path to this choice is not spelled out.
            // The test only requires that exactly one such element exists.
            var kreditor = xml.Descendants(Ws + "KreditorIdentifikationValg").Single();
            Assert.Equal("87654321", (string)kreditor.Element(Sa + "KreditorCVRNummerIdentifikator"));
        }

        // SKAT's answer as RenmeLiaClient.Indberet reads it: the error and warning items, the person in error, and the
        // annual statement with its PDF and the authorisation's expiry; elements the proxies do not name are passed over.
        [Fact]
        public void AnswerWithFejlAndAarsopgoerelseDeserializes()
        {
            // The error text is escaped twice. XML parsing turns &amp;lt; into &lt;, and the
            // HtmlDecode call below turns that into <, giving "Felt <11> mangler".
            const string answer = @"<PersonSelvangivelseOpret_O xmlns='urn:oio:skat:selvangivelse:ws:1.0.2' xmlns:k='http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/' xmlns:s='urn:oio:skat:selvangivelse:1.0.0'>
  <k:HovedOplysningerSvar>
    <k:TransaktionIdentifikator>T1</k:TransaktionIdentifikator>
    <k:SvarStruktur>
      <k:AdvisStruktur><k:AdvisIdentifikator>17</k:AdvisIdentifikator><k:AdvisTekst>Advis</k:AdvisTekst></k:AdvisStruktur>
      <k:FejlStruktur><k:FejlIdentifikator>4711</k:FejlIdentifikator><k:FejlTekst>Felt &amp;lt;11&amp;gt; mangler</k:FejlTekst></k:FejlStruktur>
    </k:SvarStruktur>
  </k:HovedOplysningerSvar>
  <FejlIdentifikation><PersonCivilRegistrationIdentifier xmlns='http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/'>0101011234</PersonCivilRegistrationIdentifier></FejlIdentifikation>
  <AarsopgoerelseListe>
    <Aarsopgoerelse>
      <AarsopgoerelseData><PersonligIndkomstStruktur><s:PersonligIndkomstLoenIndkomstEfterAMBeloeb>250000</s:PersonligIndkomstLoenIndkomstEfterAMBeloeb></PersonligIndkomstStruktur></AarsopgoerelseData>
      <s:OpgoerelseFilIndholdData>JVBERi0=</s:OpgoerelseFilIndholdData>
      <s:IndberetterautorisationUdloebDato>2021-06-30</s:IndberetterautorisationUdloebDato>
    </Aarsopgoerelse>
  </AarsopgoerelseListe>
</PersonSelvangivelseOpret_O>";

            // The response contract's single body field supplies the expected root
            // PersonSelvangivelseOpret_O in the Ws namespace. A different root makes Deserialize
            // throw.
            var o = (PersonSelvangivelseOpret_OType)BodySerializer(typeof(getPersonSelvangivelseOpretResponse)).Deserialize(new StringReader(answer));

            var svar = o.HovedOplysningerSvar.SvarStruktur;
            // SvarStruktur is a mixed array, and its items keep document order. Index 0 must be
            // the advis item and index 1 the error item, each checked by runtime type.
            Assert.Equal("Advis", Assert.IsType<AdvisStrukturType>(svar[0]).AdvisTekst);
            var fejl = Assert.IsType<FejlStrukturType>(svar[1]);
            Assert.Equal("4711", fejl.FejlIdentifikator);
            Assert.Equal("Felt <11> mangler", System.Net.WebUtility.HtmlDecode(fejl.FejlTekst));
            Assert.Equal("0101011234", o.FejlIdentifikation.PersonCivilRegistrationIdentifier);
            var aar = o.AarsopgoerelseListe.Single();
            // The element's base64 text is read into a byte array. Its ASCII form is compared with
            // the expected prefix.
            Assert.Equal("%PDF-", System.Text.Encoding.ASCII.GetString(aar.OpgoerelseFilIndholdData));
            // The xsd date text is read as a DateTime at midnight.
            Assert.Equal(new DateTime(2021, 6, 30), aar.IndberetterautorisationUdloebDato);
            // XmlSerializer sets the matching Specified flag to true only when the element is
            // present. Without that, the amount below could not be told apart from an absent zero.
            Assert.True(aar.AarsopgoerelseData.PersonligIndkomstStruktur.PersonligIndkomstLoenIndkomstEfterAMBeloebSpecified);
            Assert.Equal(250000m, aar.AarsopgoerelseData.PersonligIndkomstStruktur.PersonligIndkomstLoenIndkomstEfterAMBeloeb);
        }
    }
}
