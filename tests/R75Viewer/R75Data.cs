/*
 * Shared test data for the R75 viewer tests: a serialized answer with one group of two sequences,
 * a mapping file for the indices that answer uses, the path of the document's state file, and a
 * helper that writes text to a temporary file. The first sequence has one structure carrying an
 * identification, an amount and a marking. The second sequence has two structures, so its entries
 * carry the structure indices 0, 0, 1, 1. The map has to go to disk because R75Mapping is built
 * from a file path.
 */
using System.IO;

namespace Tests.R75Viewer
{
    // The R75 answer as R75Client.SerializeAsXml writes it, and a -map file.
    static class R75Data
    {
        /// <summary>
        /// The person number in the answer, which must match its PersonCivilRegistrationIdentifier.
        /// The master data test compares against it, and it also forms part of the state file name.
        /// </summary>
        public const string Cpr = "0101709999";

        // SerializeAsXml's string starts with the byte order mark.
        public const string Answer = "\uFEFF" + @"<?xml version='1.0' encoding='utf-8'?>
<PersonKontrolOplysningHent_OType xmlns:k='http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/'
 xmlns:p='urn:oio:skat:personskat:1.0.0' xmlns:d='http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/'>
 <k:HovedOplysningerSvar><k:SvarStruktur><k:AdvisStruktur><k:AdvisIdentifikator>1</k:AdvisIdentifikator><k:AdvisTekst>Advis</k:AdvisTekst></k:AdvisStruktur></k:SvarStruktur></k:HovedOplysningerSvar>
 <KontrolOplysningPersonRapport xmlns='urn:oio:skat:personskat:ws:1.0.0'>
  <PersonCivilRegistrationIdentifier xmlns='http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/'>0101709999</PersonCivilRegistrationIdentifier>
  <PersonName xmlns='http://rep.oio.dk/itst.dk/xml/schemas/2006/01/17/'>Anna Hansen</PersonName>
  <RapportOplysningAdresseStruktur><d:PostalAddressFirstLineText>Vejen 1</d:PostalAddressFirstLineText><d:PostalAddressSecondLineText>1000 Byen</d:PostalAddressSecondLineText></RapportOplysningAdresseStruktur>
  <AarIdentifikator xmlns='http://rep.oio.dk/oib/dato.tid.maal/xml.schema/'>2020</AarIdentifikator>
  <RapportOplysningGruppeStrukturListe><RapportOplysningGruppeStruktur>
   <p:RapportOplysningGruppeIdentifikator>30</p:RapportOplysningGruppeIdentifikator><p:RapportOplysningGruppeTekst>Depot</p:RapportOplysningGruppeTekst>
   <RapportOplysningSekvensListe>
    <RapportOplysningSekvensStruktur><RapportOplysningStrukturListe><RapportOplysningStruktur>
     <p:RapportOplysningIndeksKode>61</p:RapportOplysningIndeksKode><p:RapportOplysningIndeksTekst>Udbytte</p:RapportOplysningIndeksTekst>
     <IdentifikationListe><RapportOplysningIdentifikationStruktur><p:RapportOplysningIdentifikationKvalifikatorKode>IND</p:RapportOplysningIdentifikationKvalifikatorKode>
      <CVRnumberIdentifier xmlns='http://rep.oio.dk/cvr.dk/xml/schemas/2005/03/22/'>12345678</CVRnumberIdentifier><p:RapportOplysningIdentifikationNavn>Banken</p:RapportOplysningIdentifikationNavn></RapportOplysningIdentifikationStruktur></IdentifikationListe>
     <BeloebListe><RapportOplysningBeloebStruktur><p:RapportOplysningBeloebKvalifikatorKode>BEL</p:RapportOplysningBeloebKvalifikatorKode><p:RapportOplysningBeloebKvalifikatorTekst>Beloeb</p:RapportOplysningBeloebKvalifikatorTekst>
      <p:RapportOplysningBeloeb>1000.40</p:RapportOplysningBeloeb><p:ValutaKode>EUR</p:ValutaKode></RapportOplysningBeloebStruktur></BeloebListe>
     <MarkeringListe><RapportOplysningMarkeringStruktur><p:RapportOplysningMarkeringKvalifikatorKode>NOT</p:RapportOplysningMarkeringKvalifikatorKode>
      <p:RapportOplysningMarkeringKode>J</p:RapportOplysningMarkeringKode><p:RapportOplysningMarkeringTekst>Noteret</p:RapportOplysningMarkeringTekst></RapportOplysningMarkeringStruktur></MarkeringListe>
    </RapportOplysningStruktur></RapportOplysningStrukturListe></RapportOplysningSekvensStruktur>
    <RapportOplysningSekvensStruktur><RapportOplysningStrukturListe>
     <RapportOplysningStruktur><p:RapportOplysningIndeksKode>32</p:RapportOplysningIndeksKode>
      <BeloebListe><RapportOplysningBeloebStruktur><p:RapportOplysningBeloebKvalifikatorKode>BEL</p:RapportOplysningBeloebKvalifikatorKode><p:RapportOplysningBeloeb>250</p:RapportOplysningBeloeb></RapportOplysningBeloebStruktur></BeloebListe>
      <ReferenceListe><RapportOplysningReferenceStruktur><p:RapportOplysningReferenceKvalifikatorKode>KTO</p:RapportOplysningReferenceKvalifikatorKode><p:RapportOplysningReferenceTekst>Konto 42</p:RapportOplysningReferenceTekst></RapportOplysningReferenceStruktur></ReferenceListe>
     </RapportOplysningStruktur>
     <RapportOplysningStruktur><p:RapportOplysningIndeksKode>61</p:RapportOplysningIndeksKode>
      <BeloebListe><RapportOplysningBeloebStruktur><p:RapportOplysningBeloebKvalifikatorKode>BEL</p:RapportOplysningBeloebKvalifikatorKode><p:RapportOplysningBeloeb>500</p:RapportOplysningBeloeb></RapportOplysningBeloebStruktur></BeloebListe>
      <MarkeringListe><RapportOplysningMarkeringStruktur><p:RapportOplysningMarkeringKvalifikatorKode>NOT</p:RapportOplysningMarkeringKvalifikatorKode><p:RapportOplysningMarkeringKode>N</p:RapportOplysningMarkeringKode></RapportOplysningMarkeringStruktur></MarkeringListe>
     </RapportOplysningStruktur>
    </RapportOplysningStrukturListe></RapportOplysningSekvensStruktur>
   </RapportOplysningSekvensListe>
  </RapportOplysningGruppeStruktur></RapportOplysningGruppeStrukturListe>
 </KontrolOplysningPersonRapport>
</PersonKontrolOplysningHent_OType>";

        /// <summary>
        /// Under index 61 with qualifier BEL there are two candidate fields, and AktNot carries a
        /// rule requiring marking NOT = J in the same structure. So the first sequence's 1000.40
        /// maps to AktNot, and the second sequence's 500 gets AktUnot. Under index 32 with BEL
        /// there are two fields without rules, RenteInd first, which the tests treat as uncertain.
        /// The empty 32/KTO set hides the reference entry. The ShortName values AKT and REN become
        /// the export's form names.
        /// </summary>
        public const string Map = @"<R75Mapping>
 <Screen Name='Aktier' ShortName='AKT'><Felt ID='AktNot' Description='Udbytte, noterede' /><Felt ID='AktUnot' Description='Udbytte, unoterede' /></Screen>
 <Screen Name='Renter' ShortName='REN'><Felt ID='RenteInd' Description='Renteindtaegter' /></Screen>
 <MappingSet Indeks='61' Kvalifikator='BEL'><Mapping Felt='AktUnot' /><Mapping Felt='AktNot'><Rule Kvalifikator='NOT' Vaerdi='J' /></Mapping></MappingSet>
 <MappingSet Indeks='32' Kvalifikator='BEL'><Mapping Felt='RenteInd' /><Mapping Felt='AktUnot' /></MappingSet>
 <MappingSet Indeks='32' Kvalifikator='KTO' />
</R75Mapping>";

        // The state file R75Document keeps beside the program for this answer.
        public static string StateFile
        {
            // The file lies in the folder of the built R75Document assembly and is named after the
            // person number and the income year. Tests delete it before and after use, so one
            // test's saved choices cannot reach another.
            get { return Path.Combine(Path.GetDirectoryName(typeof(global::R75Viewer.Model.R75Document).Assembly.Location), "state." + Cpr + ".2020.xml"); }
        }

        /// <summary>
        /// Path.GetTempFileName creates an empty file, which is then overwritten with the text. The
        /// caller owns the returned path and must delete it.
        /// </summary>
        public static string WriteTemp(string text)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            return file;
        }
    }
}
