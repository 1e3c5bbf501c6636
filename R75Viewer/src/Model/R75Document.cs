/*
 * Turns a serialized R75 answer into the viewer's tree and keeps the user's choices for it in a
 * state file. The constructor deserializes the XML and builds the person's data node keyed "P". It
 * then builds one node per report group, keyed by its position, and one sequence node per
 * sequence, keyed "group.sequence", filling each sequence with the data elements of its
 * structures. LoadState reads the state file into a lookup by key, which the nodes query through
 * GetState as they load. SaveState writes every node's state back under the same keys, and
 * SelectedElements gives the elements to export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Dk.Zentevia.Tax.Webservice.PersonKontrolOplysningHent;
using R75Viewer.Model.Mappings;

namespace R75Viewer.Model
{
    /// <summary>
    /// An R75 answer (PersonKontrolOplysningHent_OType as R75Client serializes it) as the viewer's
    /// tree: the person's data, then one node per report group holding one SekvensIndholdElement
    /// per sequence. The user's choices are kept in state.&lt;cpr&gt;.&lt;year&gt;.xml beside the
    /// program, where the cache file goes by default.
    /// </summary>
    public class R75Document
    {
        /// <summary>
        /// Starts empty, so GetState returns null for every key until a state file has been read.
        /// </summary>
        private Dictionary<string, XElement> states = new Dictionary<string, XElement>();
        /// <summary>
        /// Set only when the answer has a report, so each person and year gets a file of its own.
        /// </summary>
        private readonly string stateFile;

        public R75Document(string xml)
        {
            // A freshly fetched answer starts with the byte order mark that SerializeAsXml leaves in the string.
            XmlSerializer serializer = new XmlSerializer(typeof(PersonKontrolOplysningHent_OType));
            // TrimStart strips any leading marks and leaves an answer without one unchanged.
            PersonKontrolOplysningHent_OType svar = (PersonKontrolOplysningHent_OType)serializer.Deserialize(new StringReader(xml.TrimStart('\uFEFF')));

            // Created before the early return, so an answer without a report still yields an empty
            // tree rather than a null list.
            Indeks = new List<IndholdElement>();

            if (svar.HovedOplysningerSvar != null)
                Svar = new Svar(svar.HovedOplysningerSvar.SvarStruktur);

            PersonKontrolOplysningHent_OTypeKontrolOplysningPersonRapport rapport = svar.KontrolOplysningPersonRapport;
            // Returning here leaves the tree empty and the state file unnamed.
            if (rapport == null)
                return;

            // The file sits in the directory of the assembly that holds R75Document, whatever the
            // working directory is.
            stateFile = Path.Combine(Path.GetDirectoryName(typeof(R75Document).Assembly.Location),
                "state." + rapport.PersonCivilRegistrationIdentifier + "." + rapport.AarIdentifikator + ".xml");

            // The key "P" cannot clash with group keys, which are digits, or with sequence keys,
            // which contain a dot.
            StamdataIndholdElement stamdata = new StamdataIndholdElement(this, "P", "Stamdata");
            stamdata.AarIdentifikator = rapport.AarIdentifikator;
            stamdata.PersonNavn = rapport.PersonName;
            stamdata.Cpr = rapport.PersonCivilRegistrationIdentifier;
            RapportOplysningAdresseStrukturType adresse = rapport.RapportOplysningAdresseStruktur;
            if (adresse != null)
            {
                // Only the non-empty address lines are kept, in order; when the second line is
                // empty, the third becomes the second entry.
                stamdata.Adresse.AdresseLinjer.AddRange(new[]
                {
                    adresse.PostalAddressFirstLineText, adresse.PostalAddressSecondLineText, adresse.PostalAddressThirdLineText,
                    adresse.PostalAddressFourthLineText, adresse.PostalAddressFifthLineText, adresse.PostalAddressSixthLineText
                }.Where(l => !string.IsNullOrEmpty(l)));
            }
            Indeks.Add(stamdata);

            // Liste turns a missing list into an empty array, so the loop then runs zero times.
            RapportOplysningGruppeStrukturType[] grupper = Liste(rapport.RapportOplysningGruppeStrukturListe);
            for (int g = 0; g < grupper.Length; g++)
            {
                // The group's key is its zero-based position, e.g. "0" for the first group.
                IndholdElement gruppe = new IndholdElement(this, g.ToString(),
                    grupper[g].RapportOplysningGruppeIdentifikator + " " + grupper[g].RapportOplysningGruppeTekst);
                Indeks.Add(gruppe);

                RapportOplysningSekvensStrukturType[] sekvenser = Liste(grupper[g].RapportOplysningSekvensListe);
                for (int s = 0; s < sekvenser.Length; s++)
                {
                    RapportOplysningStrukturType[] strukturer = Liste(sekvenser[s].RapportOplysningStrukturListe);
                    // The sequence is named after the first non-empty identification name across
                    // its structures, taken in structure order.
                    string navn = strukturer.SelectMany(st => Liste(st.IdentifikationListe))
                        .Select(i => i.RapportOplysningIdentifikationNavn).FirstOrDefault(n => !string.IsNullOrEmpty(n));

                    // The third sequence of the second group gets the key "1.2"; without a name it
                    // is called "Sekvens 3", because s counts from zero.
                    SekvensIndholdElement sekvens = new SekvensIndholdElement(this, g + "." + s, navn ?? "Sekvens " + (s + 1));
                    gruppe.Indeks.Add(sekvens);

                    for (int st = 0; st < strukturer.Length; st++)
                    {
                        // Each element takes the index code and text of its structure, while its
                        // qualifier comes from DataElementer.
                        foreach (DataElement element in DataElementer(strukturer[st]))
                        {
                            element.IndeksKode = strukturer[st].RapportOplysningIndeksKode;
                            element.IndeksTekst = strukturer[st].RapportOplysningIndeksTekst;
                            element.StrukturIndeks = st;
                            sekvens.Add(element);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The map that gives the elements their suggested fields; set before LoadState.
        /// </summary>
        public static R75Mapping Mapping { get; set; }

        /// <summary>
        /// The answer's head, null when the answer has none.
        /// </summary>
        public Svar Svar { get; private set; }

        public List<IndholdElement> Indeks { get; private set; }

        /// <summary>
        /// The chosen elements that have a field, in document order.
        /// </summary>
        public IEnumerable<DataElement> SelectedElements
        {
            get
            {
                // Looks only one level below the top nodes and keeps only sequence nodes, the
                // level where the constructor puts them; a field of only whitespace counts as
                // none.
                return Indeks.SelectMany(e => e.Indeks).OfType<SekvensIndholdElement>()
                    .SelectMany(s => s.DataElementer)
                    .Where(e => e.Valgt && !string.IsNullOrWhiteSpace(e.Felt));
            }
        }

        /// <summary>
        /// Reads the state file, if there is one, and gives every element its mapping and state.
        /// </summary>
        public void LoadState()
        {
            // Keys come from each element's Key attribute; ToDictionary throws when two elements
            // share a key.
            if (File.Exists(stateFile))
                states = XDocument.Load(stateFile).Root.Elements("Element").ToDictionary(e => (string)e.Attribute("Key"));

            foreach (IndholdElement element in Indeks)
            {
                // Each node applies its state only once, so calling this again rereads the file
                // but keeps what the user has done since.
                element.LoadState();
            }
        }

        public void SaveState()
        {
            // Nodes are written flattened, each parent before its children, and the whole file is
            // replaced.
            new XDocument(new XElement("R75State", Indeks.SelectMany(e => e.SaveState()))).Save(stateFile);
        }

        internal XElement GetState(string key)
        {
            XElement state;
            // TryGetValue leaves state null for a key that has no saved state.
            states.TryGetValue(key, out state);
            return state;
        }

        private static T[] Liste<T>(T[] liste)
        {
            return liste ?? new T[0];
        }

        /// <summary>
        /// A structure's entries by kind, in the answer's order.
        /// </summary>
        private static IEnumerable<DataElement> DataElementer(RapportOplysningStrukturType struktur)
        {
            // The elements are built lazily, grouped by kind in the order below, so a structure's
            // amounts always follow its identifications.
            foreach (RapportOplysningIdentifikationStrukturType i in Liste(struktur.IdentifikationListe))
                yield return new IdentifikationData
                {
                    KvalifikatorKode = i.RapportOplysningIdentifikationKvalifikatorKode,
                    KvalifikatorTekst = i.RapportOplysningIdentifikationKvalifikatorTekst,
                    IdentifikationsType = i.Item == null ? null : i.ItemElementName.ToString(),
                    Identifikator = i.Item,
                    IdentifikationsNavn = i.RapportOplysningIdentifikationNavn,
                    IdentifikationsBoNavn = i.RapportOplysningIdentifikationBoNavn
                };

            // ValutaKode stays null when the answer does not specify a currency.
            foreach (RapportOplysningBeloebStrukturType b in Liste(struktur.BeloebListe))
                yield return new BeloebData
                {
                    KvalifikatorKode = b.RapportOplysningBeloebKvalifikatorKode,
                    KvalifikatorTekst = b.RapportOplysningBeloebKvalifikatorTekst,
                    Beloeb = b.RapportOplysningBeloeb,
                    ValutaKode = b.ValutaKodeSpecified ? b.ValutaKode.ToString() : null
                };

            foreach (RapportOplysningKvantumStrukturType k in Liste(struktur.KvantumListe))
                yield return new KvantumData
                {
                    KvalifikatorKode = k.RapportOplysningKvantumKvalifikatorKode,
                    KvalifikatorTekst = k.RapportOplysningKvantumKvalifikatorTekst,
                    EnhedKode = k.EnhedKode,
                    Maal = k.Maal
                };

            foreach (RapportOplysningMarkeringStrukturType m in Liste(struktur.MarkeringListe))
                yield return new MarkeringData
                {
                    KvalifikatorKode = m.RapportOplysningMarkeringKvalifikatorKode,
                    KvalifikatorTekst = m.RapportOplysningMarkeringKvalifikatorTekst,
                    Kode = m.RapportOplysningMarkeringKode,
                    Tekst = m.RapportOplysningMarkeringTekst
                };

            foreach (RapportOplysningPeriodeStrukturType p in Liste(struktur.PeriodeListe))
            {
                PeriodeData periode = new PeriodeData
                {
                    KvalifikatorKode = p.RapportOplysningPeriodeKvalifikatorKode,
                    KvalifikatorTekst = p.RapportOplysningPeriodeKvalifikatorTekst
                };
                // Items pair by position with ItemsElementName; a missing period or interval gives
                // no items and leaves every part unset.
                DateIntervalType interval = p.Periode == null ? null : p.Periode.DateInterval;
                object[] items = interval == null ? new object[0] : Liste(interval.Items);
                for (int n = 0; n < items.Length; n++)
                {
                    switch (interval.ItemsElementName[n])
                    {
                        case ItemsChoiceType.StartDate:
                            periode.StartDato = (DateTime)items[n];
                            break;
                        case ItemsChoiceType.EndDate:
                            periode.SlutDato = (DateTime)items[n];
                            break;
                        // Any other choice is taken as the duration text, and a later item of the
                        // same kind overwrites an earlier one.
                        default:
                            periode.Varighed = (string)items[n];
                            break;
                    }
                }
                yield return periode;
            }

            foreach (RapportOplysningProcentStrukturType p in Liste(struktur.ProcentListe))
                yield return new ProcentData
                {
                    KvalifikatorKode = p.RapportOplysningProcentKvalifikatorKode,
                    KvalifikatorTekst = p.RapportOplysningProcentKvalifikatorTekst,
                    Procent = p.RapportOplysningProcent
                };

            foreach (RapportOplysningReferenceStrukturType r in Liste(struktur.ReferenceListe))
                yield return new ReferenceData
                {
                    KvalifikatorKode = r.RapportOplysningReferenceKvalifikatorKode,
                    KvalifikatorTekst = r.RapportOplysningReferenceKvalifikatorTekst,
                    Tekst = r.RapportOplysningReferenceTekst
                };
        }
    }
}
