/*
 * Builds a PersonSelvangivelseOpret request from a SkatKundeModel, sends it to SKAT over WCF, and
 * turns the answer into a result text and a saved PDF. Callers construct the client with a
 * certificate and a prod flag, call CreateSelvangivelse to fill the private _request and set the
 * log directory and date format, then call Indberet to send it. Each section builder copies a
 * model section's reported fields into a BeloebFelter and removes every field it maps to a typed
 * element. Whatever is left becomes a generic amount field or is logged as unused. Error,
 * ResultMsg and Pdf carry the outcome back to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;
using System.Xml.Serialization;
using Dk.Zentevia.Tax.Common;
using Dk.Zentevia.Tax.RenmeLia.Model;
using Dk.Zentevia.Tax.RenmeLia.Model.Felter;
using Dk.Zentevia.Tax.RenmeLia.Model.Skemaer;
using Dk.Zentevia.Tax.RenmeLia.Properties;
using Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret;
using log4net;
using DateTime = System.DateTime;

namespace Dk.Zentevia.Tax.RenmeLia.Client
{
    /// <summary>
    /// Holds one request and one WCF channel, so each instance is meant for one return:
    /// CreateSelvangivelse followed by a single Indberet, after which the channel is closed.
    /// </summary>
    internal class RenmeLiaClient
    {
        /// <summary>
        /// Heading put before SKAT's answer texts in ResultMsg when the response carries any answer
        /// entries. The FaultException path writes its own longer heading instead.
        /// </summary>
        const string StrErrorFraSkat = "Nedenstående besked er sendt fra SKAT.\n\n";
        /// <summary>
        /// One logger shared by all instances, named after this class, so every step of building
        /// and sending a return goes to the same log4net category.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set to true by Indberet when SKAT returns an error or warning entry, a FaultException,
        /// or a MessageSecurityException; nothing in this class sets it back to false.
        /// </summary>
        public bool Error = false;
        /// <summary>
        /// Full path of the saved yearly statement PDF after a successful Indberet, or empty when
        /// no PDF was returned or it could not be written.
        /// </summary>
        public string Pdf = "";
        /// <summary>
        /// Text shown to the user after Indberet: SKAT's errors and warnings, the PDF line and the
        /// authorisation expiry, or the fault message.
        /// </summary>
        public string ResultMsg = "";
        /// <summary>
        /// The generated WCF proxy. It is closed inside Indberet, so a second Indberet on the same
        /// instance would use a closed channel.
        /// </summary>
        private PersonSelvangivelseOpretServicePortTypeClient client;
        /// <summary>
        /// The request being built; CreateSelvangivelse replaces it wholesale, and
        /// LoadOldXmlRequest can overwrite it from a saved XML file before sending.
        /// </summary>
        private PersonSelvangivelseOpret_IType _request;
        /// <summary>
        /// Pattern used to parse every date field; it is only set in CreateSelvangivelse, so the
        /// section builders depend on that call having stored it first.
        /// </summary>
        private string _dateFormat;
        /// <summary>
        /// Endpoint and prod flag for the RenmeLia service, fixed at construction and reused when
        /// the gateway certificate is chosen.
        /// </summary>
        private readonly ITaxSettings _settings;

        /// <summary>
        /// The client certificate signs the calls; prod selects the production or test address from
        /// the application settings through TaxSettings.ForRenmeLia.
        /// </summary>
        public RenmeLiaClient(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate, bool prod)
        {
            // Resolved first because both the proxy's endpoint and the later certificate lookup in
            // SetCertificate read it.
            _settings = TaxSettings.ForRenmeLia(prod);

            Log.Info(string.Format("RenmeLiaClient.RenmeLiaClient (prod: {0})", prod));
            // Uses the binding SKATClient builds, so binding details live in one place for all
            // SKAT services.
            client = new PersonSelvangivelseOpretServicePortTypeClient(SKATClient.CreateCustomBinding(), _settings.EndpointAddress);
            // The certificate that identifies the reporting party to SKAT on every call this proxy
            // makes.
            client.ClientCredentials.ClientCertificate.Certificate = certificate;

            client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.None;
            // ServicePointManager is static, so these two settings apply to every HTTP connection
            // in the process, not only to this client.
            System.Net.ServicePointManager.Expect100Continue = true;
            // Assigning rather than OR-ing the flag leaves TLS 1.2 as the only protocol allowed
            // for outgoing connections in the whole process from here on.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            // Adds the custom endpoint behaviour with the service name as its log name before any
            // call, since behaviours must be attached before the channel opens.
            MyEndpointBehavior myEndpointBehavior = new MyEndpointBehavior();
            myEndpointBehavior.LogName = "PersonSelvangivelseOpret";
            client.Endpoint.Behaviors.Add(myEndpointBehavior);
        }

        /// <summary>
        /// Indberet calls this right before the service call, so the gateway certificate is
        /// attached to the proxy only when the request is actually sent.
        /// </summary>
        public void SetCertificate(bool prod)
        {
            // The certificate is built from _settings, so test or production follows the flag
            // given to the constructor.
            client.ClientCredentials.ServiceCertificate.DefaultCertificate = SKATClient.BuildCertificate2(_settings);
        }

        /// <summary>
        /// Fills _request section by section from the model. cvrse is the reporting company's
        /// number, cpr names the log folder, appStarted stamps it, and dateFormat is kept for every
        /// date field parsed later. Each section builder returns null when the model has nothing to
        /// report for it.
        /// </summary>
        public void CreateSelvangivelse(string cvrse, string cpr, SkatKundeModel model, DateTime appStarted, string logPath, string dateFormat)
        {
            Log.Info("CreateSelvangivelse (RenmeLiaClient.cs)");

            // Log folder layout is logPath\cpr\FromApp\start-time, with the time written as
            // yyyyMMdd-HHmmss so runs sort by start time.
            string webServiceLogDir = logPath + "\\" + cpr + "\\" + Settings.Default.FromApp + "\\" + appStarted.ToString("yyyyMMdd-HHmmss");
            // Writing the folder into the application settings makes it shared state:
            // SerializeRequest writes the request there and Indberet falls back to it when no PDF
            // path is given.
            Settings.Default.WebServiceLogDir = webServiceLogDir;
            
            Log.Info("WebServiceLogDir: " + webServiceLogDir);

            // Must be stored before the builders below run, because servicefradrag, børnebidrag,
            // ægtefællebidrag and property dates all parse with it.
            _dateFormat = dateFormat;

            // A fresh request per call, so nothing from an earlier CreateSelvangivelse on this
            // instance is carried over.
            _request = new PersonSelvangivelseOpret_IType();

            // Header with a new transaction id and the current UTC time for this submission.
            _request.HovedOplysninger = CreateHovedOplysninger();

            Log.Info("Angiver: " + model.Cpr);
            _request.Angiver = CreateAngiver(model);

            Log.Info("Indberetter: " + cvrse);
            _request.Indberetter = CreateIndberetter(cvrse);

            Log.Info("AarIdentifikator: " + model.Aar);
            // The income year is copied as text; several builders also convert model.Aar to a
            // short for year comparisons and default dates, so it must be numeric.
            _request.AarIdentifikator = model.Aar;

            // The order of the sections does not matter to the result, since each builder works on
            // its own copy of the model's fields.
            _request.Selvangivelse = CreateSelvangivelse(model);
            _request.RegnskabAngivelseListe = CreateRegnskabAngivelser(model);
            _request.EjendomAngivelseListe = CreateEjendomAngivelser(model);
            _request.ServiceFradragAngivelseListe = CreateServicefradrag(model);
            _request.SGStudielaanListe = CreateRenteudgiftSGStudielaanListe(model);
            _request.StiftelseProvisionListe = CreateRenteudgiftStiftelseProvision(model);
            _request.LaanMereEndToEjereListe = CreateRenteudgiftLaanMereEndToEjere(model);
            _request.GaeldTilPrivatRenteUdgiftAngivelseListe = CreateRenteudgiftPrivatrente(model);
            _request.AftaegtYdelseListe = CreateAftagtydelse(model);
            _request.BoerneBidragAngivelseListe = CreateBoernebidrag(model);
            _request.AegtefaelleBidragAngivelseListe = CreateAegtefaellebidrag(model);
        }

        /// <summary>
        /// Each request gets a new GUID as its transaction id and the UTC time of building, so a
        /// resend of a rebuilt request counts as a new transaction.
        /// </summary>
        private HovedOplysningerType CreateHovedOplysninger()
        {
            Log.Info("RenmeLiaClient.CreateHovedOplysninger");
            HovedOplysningerType hovedOplysninger = new HovedOplysningerType();
            hovedOplysninger.TransaktionIdentifikator = Guid.NewGuid().ToString();
            Log.Info("TransaktionIdentifikator: " + hovedOplysninger.TransaktionIdentifikator);
            hovedOplysninger.TransaktionTid = DateTime.UtcNow;
            // XmlSerializer only writes an optional value-type element when its matching Specified
            // flag is true; without this the time would be left out of the message.
            hovedOplysninger.TransaktionTidSpecified = true;
            Log.Info("TransaktionTid: " + hovedOplysninger.TransaktionTid.ToString());
            return hovedOplysninger;

        }

        /// <summary>
        /// The person the return belongs to is identified only by the model's CPR number.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeAngiver CreateAngiver(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateAngiver");
            return new PersonSelvangivelseOpret_ITypeAngiver {PersonCivilRegistrationIdentifier = model.Cpr};
        }

        /// <summary>
        /// The company number given by the caller is stripped of spaces before use, while the
        /// developer number is a fixed constant from Const.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeIndberetter CreateIndberetter(string cvr)
        {
            Log.Info("RenmeLiaClient.CreateIndberetter");
            PersonSelvangivelseOpret_ITypeIndberetter indberetter = new PersonSelvangivelseOpret_ITypeIndberetter();
            // Only plain spaces are removed, so a value typed as "12 34 56 78" is sent as
            // "12345678".
            cvr = cvr.Replace(" ", string.Empty);
            indberetter.VirksomhedSENummerIdentifikator = cvr;
            indberetter.UdviklerSENummerIdentifikator = Const.UdviklerSENummerIndikator;
            Log.Info("VirksomhedSENummerIdentifikator: " + indberetter.VirksomhedSENummerIdentifikator);
            Log.Info("UdviklerSENummerIdentifikator: " + indberetter.UdviklerSENummerIdentifikator);
            return indberetter;
        }

        /// <summary>
        /// Create New Selvangivelse based on the model given
        /// </summary>
        private PersonSelvangivelseOpret_ITypeSelvangivelse CreateSelvangivelse(SkatKundeModel model)
        {
            Log.Info("CreateSelvangivelse - START");

            PersonSelvangivelseOpret_ITypeSelvangivelse selvangivelse = null;

            // Only fields flagged Indberet are taken, and they are copied into a new BeloebFelter
            // so the removals below never change the model.
            var beloebFelter = new BeloebFelter(model.Skatteyder.Selvangivelse.BeloebFelter.Where(felt => felt.Indberet).ToArray());

            // Field Skift becomes the revisor text only when it holds 1, 2 or 3. Absent or
            // unreadable values come back from RemoveInt as -1 and give null, so the element is
            // left out; 2 gives "2", 5 gives null.
            string ResolveSkiftValueOrNull(BeloebFelter felter)
            {
                var value = felter.RemoveInt("Skift");
                if (value == -1)
                {
                    return null;
                }

                // Range(1, 3) yields 1, 2 and 3; the array is built on every call, which is
                // harmless for one lookup.
                if (!Enumerable.Range(1, 3).ToArray().Contains(value))
                {
                    return null;
                }

                return value.ToString();
            }

            // With no reported fields the whole Selvangivelse element stays null and is left out
            // of the request.
            if (beloebFelter.Count() == 0)
            {
                Log.Info("Ingen CreateSelvangivelses oplysninger at indberette");
            }
            else
            {
                selvangivelse = new PersonSelvangivelseOpret_ITypeSelvangivelse();

                // These fields are removed without being mapped, so they can never reach the
                // generic amount list built at the end.
                beloebFelter.Remove("2119");
                beloebFelter.Remove("2120");
                beloebFelter.Remove("2121");
                beloebFelter.Remove("460");
                beloebFelter.Remove("411");
                beloebFelter.Remove("485");
                beloebFelter.Remove("131");

                // Field 134 holds a year. The same year as model.Aar sets the this-year flag, an
                // earlier year sets the earlier-year flag, and a later year sends both flags as
                // false because they are still marked specified. Absent or -1 leaves both
                // unspecified.
                var virksomhedOphoer = beloebFelter.RemoveInt("134");
                if (virksomhedOphoer > 0)
                {
                    selvangivelse.PersonSelvangivelseVirksomhedOphoerIndikatorSpecified = true;
                    selvangivelse.PersonSelvangivelseVirksomhedOphoerTidligereIndikatorSpecified = true;

                    var aar = Convert.ToInt16(model.Aar);
                    if (virksomhedOphoer == aar)
                    {
                        selvangivelse.PersonSelvangivelseVirksomhedOphoerIndikator = true;
                        selvangivelse.PersonSelvangivelseVirksomhedOphoerTidligereIndikator = false;
                    }
                    else if (virksomhedOphoer < aar)
                    {
                        selvangivelse.PersonSelvangivelseVirksomhedOphoerIndikator = false;
                        selvangivelse.PersonSelvangivelseVirksomhedOphoerTidligereIndikator = true;
                    }
                    Log.Info("134 (dette år): " + selvangivelse.PersonSelvangivelseVirksomhedOphoerIndikator);
                    Log.Info("134 (før dette år): " + selvangivelse.PersonSelvangivelseVirksomhedOphoerTidligereIndikator);
                }
                else
                {
                    selvangivelse.PersonSelvangivelseVirksomhedOphoerIndikatorSpecified = false;
                    selvangivelse.PersonSelvangivelseVirksomhedOphoerTidligereIndikatorSpecified = false;
                }

                // Each yes/no field follows the same pattern: Specified is true only if the field
                // exists, and RemoveBool both reads and consumes it so it is not sent again as an
                // amount.
                selvangivelse.PersonSelvangivelseHenstandsbegaeringIndikatorSpecified = beloebFelter.Contains("155");
                if (selvangivelse.PersonSelvangivelseHenstandsbegaeringIndikatorSpecified)
                {
                    selvangivelse.PersonSelvangivelseHenstandsbegaeringIndikator = beloebFelter.RemoveBool("155", Const.StrJa);
                    Log.Info("155 PersonSelvangivelseHenstandsbegaeringIndikator: " + selvangivelse.PersonSelvangivelseHenstandsbegaeringIndikator);
                }

                // RemoveInt gives -1 for a missing field, which becomes "-1" and matches neither
                // accepted code, so only the values 1 and 4 are ever sent as beskatningsordning.
                string type = Convert.ToString(beloebFelter.RemoveInt("184"));
                if (type == "1" || type == "4")
                {
                    selvangivelse.PersonSelvangivelseBeskatningsordningKode = type;
                    Log.Info("184 PersonSelvangivelseBeskatningsordningKode: " + selvangivelse.PersonSelvangivelseBeskatningsordningKode);
                }

                selvangivelse.PersonSelvangivelseFradragHelaarsomregningIndikatorSpecified = beloebFelter.Contains("722");
                if (selvangivelse.PersonSelvangivelseFradragHelaarsomregningIndikatorSpecified)
                {
                    // Here RemoveBool is given "9" as the value that counts as true, where the
                    // neighbouring flags pass Const.StrJa.
                    selvangivelse.PersonSelvangivelseFradragHelaarsomregningIndikator = beloebFelter.RemoveBool("722", "9");
                    Log.Info("722 PersonSelvangivelseFradragHelaarsomregningIndikator: " + selvangivelse.PersonSelvangivelseFradragHelaarsomregningIndikator);
                }

                // Consumes field Skift, so it never shows up among the leftover amount fields.
                selvangivelse.PersonSelvangivelseRevisorindberetningTekst = ResolveSkiftValueOrNull(beloebFelter);

                selvangivelse.PersonSelvangivelseEjendomsoplysningAcceptIndikatorSpecified = beloebFelter.Contains("129");
                if (selvangivelse.PersonSelvangivelseEjendomsoplysningAcceptIndikatorSpecified)
                {
                    selvangivelse.PersonSelvangivelseEjendomsoplysningAcceptIndikator = beloebFelter.RemoveBool("129", Const.StrJa);
                    Log.Info("129 PersonSelvangivelseEjendomsoplysningAcceptIndikator: " + selvangivelse.PersonSelvangivelseEjendomsoplysningAcceptIndikator);
                }

                selvangivelse.PersonSelvangivelseEjendomsoplysningSupplementIndikatorSpecified =
                    beloebFelter.Contains("130");
                if (selvangivelse.PersonSelvangivelseEjendomsoplysningSupplementIndikatorSpecified)
                {
                    selvangivelse.PersonSelvangivelseEjendomsoplysningSupplementIndikator =
                        beloebFelter.RemoveBool("130", Const.StrJa);
                    Log.Info("130 PersonSelvangivelseEjendomsoplysningSupplementIndikator: " + selvangivelse.PersonSelvangivelseEjendomsoplysningSupplementIndikator);
                }

                // found tells whether at least one amount was written; without it an empty list
                // would be sent instead of omitting the element.
                bool found = false;
                // The array has one slot per remaining field and keeps the same index, so a field
                // that is skipped or fails to parse leaves its slot null.
                var skFelter = new PersonSelvangivelseOpret_ITypeSelvangivelseBeloebsfelt[beloebFelter.Count()];
                for (int i = 0; i < beloebFelter.Count(); i++)
                {
                    decimal beloeb;
                    // Only fields whose corrected text parses as a decimal are sent; others are
                    // logged as warnings and skipped.
                    if (decimal.TryParse(beloebFelter.Get(i).Rettet, out beloeb))
                    {

                        switch (beloebFelter.Get(i).FeltNummer)
                        {
                            // These three sub-fields are not sent as amounts even though they are
                            // numeric.
                            case "485stu":
                            case "485stp":
                            case "485to":
                                break;
                            default:
                                skFelter[i] = CreateSelvangivelseBeloebsfelt(beloebFelter.Get(i).FeltNummer, beloeb);
                                if (!found) found = true;
                                Log.Info("CreateSelvangivelseBeloebsfelt: " + i.ToString() + " - " + beloebFelter.Get(i).FeltNummer + " - " + Convert.ToDecimal(beloebFelter.Get(i).Rettet));
                                break;
                        }
                    }
                    else
                    {
                        Log.Warn("Ikke forventet tal: " + i.ToString() + " - " + beloebFelter.Get(i).FeltNummer + ": " + beloebFelter.Get(i).Rettet);
                    }
                }

                // When no field produced an amount, BeloebsfeltListe stays unset and the element
                // is omitted.
                if (found)
                {
                    selvangivelse.BeloebsfeltListe = skFelter;
                }

            }

            Log.Info("CreateSelvangivelse - SLUT");

            return selvangivelse;
        }

        /// <summary>
        /// Pairs a form field number with its amount; the Regnskab and Ejendom variants further
        /// down do the same for their own generated types.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeSelvangivelseBeloebsfelt CreateSelvangivelseBeloebsfelt(string feltNummer, decimal beloeb)
        {
            Log.Info(string.Format("CreateSelvangivelseBeloebsfelt \tFelt: {0} \tBeløb: {1} ", feltNummer, beloeb));
            return new PersonSelvangivelseOpret_ITypeSelvangivelseBeloebsfelt {BlanketFeltNummerIdentifikator = feltNummer, SelvangivelseFeltIndholdBeloeb = beloeb};
        }

        /// <summary>
        /// Returns one RegnskabAngivelse per company with reported fields, or null when there are
        /// none. The array is sized by that count and count only advances for companies that
        /// produce an entry, so entries are packed from index 0.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeRegnskabAngivelse[] CreateRegnskabAngivelser(SkatKundeModel model)
        {
            Log.Info("CreateRegnskabAngivelser (virksomhed) - START");
            // Counts companies with at least one field to report, which must match the number of
            // companies that pass the empty check below or the array would hold trailing nulls.
            var virkCount = model.Skatteyder.Virksomheder.Where(feltlist => feltlist.CountFelterToIndberet() > 0).Count();
            bool found = false;
            PersonSelvangivelseOpret_ITypeRegnskabAngivelse[] prRegnskab = null;

            if (virkCount > 0)
            {
                prRegnskab = new PersonSelvangivelseOpret_ITypeRegnskabAngivelse[virkCount];

                int count = 0;
                // Reset to null at the start of each company and rebuilt later, so one company's
                // amount list is never reused for the next.
                var wsFelter = new PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt[0];
                foreach (var virk in model.Skatteyder.Virksomheder)
                {
                    if (wsFelter != null)
                    {
                        wsFelter = null;
                    }
                    // Filtered copy per company; every Remove below only affects this copy.
                    var beloebFelter = new BeloebFelter(virk.BeloebFelter.Where(felt => felt.Indberet).ToArray());
                    if (beloebFelter.Count() == 0)
                    {
                        Log.Info("Ingen RegnskabAngivelser at indberette");
                    }
                    else
                    {
                        Log.Info("VIRKSOMHEDSINDEX: " + (count + 1).ToString());

                        var prIdxVirk = new PersonSelvangivelseOpret_ITypeRegnskabAngivelse();
                        prRegnskab[count] = prIdxVirk;

                        // Field 602 identifies the company: after removing spaces, exactly ten
                        // characters is sent as a CPR number and any other length as an SE number.
                        var felt = beloebFelter.Remove("602");
                        if (felt != null)
                        {
                            felt.Rettet = felt.Rettet.Replace(" ", string.Empty);
                            if (felt.Rettet.Length == 10)
                            {
                                // CPR
                                prIdxVirk.Identifikator = new PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator();
                                prIdxVirk.Identifikator.ItemElementName = ItemChoiceType.CPRNummerIdentifikator;
                                prIdxVirk.Identifikator.Item = felt.Rettet;
                                Log.Info("602 (cpr): " + prIdxVirk.Identifikator.Item);
                            }
                            else
                            {
                                // SE
                                prIdxVirk.Identifikator = new PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator();
                                prIdxVirk.Identifikator.ItemElementName = ItemChoiceType.SENummerIdentifikator;
                                prIdxVirk.Identifikator.Item = felt.Rettet;
                                Log.Info("602 (senr): " + prIdxVirk.Identifikator.Item);
                            }
                        }

                        // 603 and 604 are resolved before the amounts are collected, so the
                        // consumed fields are not sent twice.
                        ResolveFelt603And604Values(beloebFelter, prIdxVirk);

                        // Resolves the revisor-assistance flag and, if set, its kind code from
                        // field 608.
                        ResolveFelt607And608Values(beloebFelter, prIdxVirk);

                        if (beloebFelter.Contains("609"))
                        {
                            prIdxVirk.RegnskabAngivelseRevisorerklaeringKode = Convert.ToString(beloebFelter.RemoveInt("609"));
                            Log.Info("609 RegnskabAngivelseRevisorerklaeringKode: " + prIdxVirk.RegnskabAngivelseRevisorerklaeringKode);
                        }

                        // RemoveInt gives -1 when 612 is missing, so the revisor reservation code
                        // is only set for a real value.
                        var kode = beloebFelter.RemoveInt("612");
                        if (kode != -1)
                        {
                            prIdxVirk.RegnskabAngivelseRevisorforbeholdKode = Convert.ToString(kode);
                            Log.Info("612 RegnskabAngivelseRevisorforbeholdKode: " + prIdxVirk.RegnskabAngivelseRevisorforbeholdKode);
                        }

                        if (beloebFelter.Contains("677"))
                        {
                            kode = beloebFelter.RemoveInt("677");
                            if (kode != -1)
                            {
                                prIdxVirk.RegnskabAngivelsePrivateAndeleArtKode = Convert.ToString(kode);
                                Log.Info("677 RegnskabAngivelsePrivateAndeleArtKode: " + prIdxVirk.RegnskabAngivelsePrivateAndeleArtKode);
                            }
                        }

                        // RemoveAndResolveValue returns a pair: Item1 says whether the field held
                        // a yes or no answer, Item2 is whether it was yes, and false is the value
                        // when it did not.
                        var valueResult = beloebFelter.RemoveAndResolveValue("697", BeloebFelt.IsRettetYesOrNo, BeloebFelt.IsRettetYes, false);
                        prIdxVirk.RegnskabAngivelseGaeldseftergivelseIndikatorSpecified = valueResult.Item1;
                        if (prIdxVirk.RegnskabAngivelseGaeldseftergivelseIndikatorSpecified)
                        {
                            prIdxVirk.RegnskabAngivelseGaeldseftergivelseIndikator = valueResult.Item2;
                            Log.Info($"Field 697 found, setting RegnskabAngivelseGaeldseftergivelseIndikator {valueResult.Item2}");
                        }

                        found = false;
                        // Built after every typed field is removed, so what remains here is only
                        // numeric amount fields, sent with their own form numbers.
                        wsFelter = new PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt[beloebFelter.Count()];
                        for (int i = 0; i < beloebFelter.Count(); i++)
                        {
                            // Empty corrected values are skipped without a warning, unlike text
                            // that fails to parse.
                            if (beloebFelter.Get(i).Rettet != "")
                            {
                                decimal number;
                                if (decimal.TryParse(beloebFelter.Get(i).Rettet, out number))
                                {
                                    wsFelter[i] = CreateRegnskabAngivelseBeloebsfelt(beloebFelter.Get(i).FeltNummer, number);
                                    if (!found) found = true;
                                    Log.Info("CreateRegnskabAngivelseBeloebsfelt: " + i.ToString() + " - " + beloebFelter.Get(i).FeltNummer + " - " + Convert.ToDecimal(beloebFelter.Get(i).Rettet));
                                }
                                else
                                {
                                    Log.Warn("Ikke forventet tal: " + i.ToString() + " - " + beloebFelter.Get(i).FeltNummer + ": " + beloebFelter.Get(i).Rettet);
                                }
                            }
                        }

                        // wsFelter was just assigned a new array, so every company that reaches
                        // this point gets a list, possibly holding null slots.
                        if (wsFelter != null)
                        {
                            prIdxVirk.BeloebsfeltListe = wsFelter;
                        }
                        count++;
                    }
                }
                Log.Info("CreateRegnskabAngivelser (virksomhed) - SLUT");
            }
            return prRegnskab;
        }

        /// <summary>
        /// Sets the revisor-assistance flag from field 607 and, only when that flag is true, the
        /// kind code from 608. If 607 is missing or not a yes or no answer, neither element is sent
        /// and 608 stays in the field list.
        /// </summary>
        internal static void ResolveFelt607And608Values(BeloebFelter beloebFelter, PersonSelvangivelseOpret_ITypeRegnskabAngivelse prIdxVirk)
        {
            var valueResult = beloebFelter.RemoveAndResolveValue(
                "607",
                BeloebFelt.IsRettetYesOrNo,
                BeloebFelt.IsRettetYes,
                false);

            prIdxVirk.RegnskabAngivelseRevisorbistandIndikatorSpecified = valueResult.Item1;
            if (!prIdxVirk.RegnskabAngivelseRevisorbistandIndikatorSpecified)
            {
                return;
            }

            prIdxVirk.RegnskabAngivelseRevisorbistandIndikator = valueResult.Item2;

            Log.Info("607 RegnskabAngivelseRevisorbistandIndikator (specified/value) : " + prIdxVirk.RegnskabAngivelseRevisorbistandIndikatorSpecified + " (" + prIdxVirk.RegnskabAngivelseRevisorbistandIndikator + ")");
            if (!prIdxVirk.RegnskabAngivelseRevisorbistandIndikator)
            {
                return;
            }

            // 608 counts as present only when its text reads as a whole number above zero;
            // ApFun.AsIntegerOrMinusOne returns -1 for text that is not a number.
            var eventWhenValueExists = new Func<BeloebFelt, bool>(x => ApFun.AsIntegerOrMinusOne(x.Rettet) > 0);

            var conversion = new Func<BeloebFelt, int>(x => ApFun.AsIntegerOrMinusOne(x.Rettet));

            // With 608 at "3" the code becomes "3"; with "0" or non-numeric text Item1 is false
            // and no kind code is sent.
            var arg = beloebFelter.RemoveAndResolveValue(
                "608", 
                eventWhenValueExists,
                conversion,
                0);

            if (arg.Item1)
            {
                prIdxVirk.RegnskabAngivelseRevisorbistandArtKode = Convert.ToString(arg.Item2);
                Log.Info("608 RegnskabAngivelseRevisorbistandArtKode: " + prIdxVirk.RegnskabAngivelseRevisorbistandArtKode);
            }
        }

        /// <summary>
        /// Sets the information-exemption flag from field 603 and, when that flag is true, its
        /// reason code from 604. A missing 603 returns at once and leaves 604 untouched.
        /// </summary>
        internal static void ResolveFelt603And604Values(BeloebFelter beloebFelter, PersonSelvangivelseOpret_ITypeRegnskabAngivelse prIdxVirk)
        {
            if (!beloebFelter.Contains("603"))
            {
                return;
            }
            var valueResult = beloebFelter.RemoveAndResolveValue(
                "603",
                BeloebFelt.IsRettetYesOrNo,
                BeloebFelt.IsRettetYes,
                false);

            prIdxVirk.RegnskabAngivelseOplysningsfritagelseIndikatorSpecified = valueResult.Item1;
            Log.Info("603 RegnskabAngivelseOplysningsfritagelseIndikatorSpecified: " + prIdxVirk.RegnskabAngivelseOplysningsfritagelseIndikatorSpecified);

            if (!prIdxVirk.RegnskabAngivelseOplysningsfritagelseIndikatorSpecified)
            {
                return;
            }

            prIdxVirk.RegnskabAngivelseOplysningsfritagelseIndikator = valueResult.Item2;
            Log.Info($"603 RegnskabAngivelseOplysningsfritagelseIndikator: {prIdxVirk.RegnskabAngivelseOplysningsfritagelseIndikator}");

            // 604 is read only for an exempted company; otherwise it stays in the list for the
            // generic amount loop.
            if (prIdxVirk.RegnskabAngivelseOplysningsfritagelseIndikator)
            {
                prIdxVirk.RegnskabAngivelseOplysningsfritagelseAarsagKode = Convert.ToString(beloebFelter.RemoveInt("604"));
            }
        }

        /// <summary>
        /// Logs every field still left in a BeloebFelter as a warning, for sections that have no
        /// generic amount list to carry leftovers.
        /// </summary>
        private void LogIkkeIndberettedebelob(BeloebFelter beloebFelter)
        {
            if (beloebFelter.Count() > 0)
            {
                {
                    for (short i = 0; i < beloebFelter.Count(); i++)
                    {
                        var beloebFelt = beloebFelter.Get(i);
                        Log.Warn("Beløbsfelt ikke brugt i wdsl kald: " + beloebFelt.FeltNummer + " " + beloebFelt.Rettet);
                    }
                }
            }
        }

        /// <summary>
        /// Returns one servicefradrag entry per section with reported fields, or null when none.
        /// Dwelling type 460b chooses the structure: 1 year-round home, 2 Danish holiday home, 3
        /// foreign holiday home. Seller type 460cpr chooses CPR (1) or CVR (2) for the seller
        /// number in 460cvr.
        /// </summary>
        private ServiceFradragAngivelseStrukturType[] CreateServicefradrag(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateServicefradrag - START");
            // The array size counts sections with reported fields; count only grows inside the
            // matching check, so sizes and positions agree.
            var fradragCount = model.Skatteyder.Servicefradrag.Where(feltlist => feltlist.CountFelterToIndberet() > 0).Count();
            ServiceFradragAngivelseStrukturType[] prFradrag = null;

            if (fradragCount > 0)
            {
                prFradrag = new ServiceFradragAngivelseStrukturType[fradragCount];

                int count = 0;
                foreach (var frdgIdx in model.Skatteyder.Servicefradrag)
                {
                    var beloebFelter = new BeloebFelter(frdgIdx.BeloebFelter.Where(felt => felt.Indberet).ToArray());

                    // Type and seller-type fields are removed before the check, so they never
                    // appear in the unused-fields warning even for a skipped section.
                    var type = beloebFelter.Remove("460b");
                    int persontype = beloebFelter.RemoveInt("460cpr");
                    // Uses the section's own count rather than the filtered copy, since two fields
                    // have already been removed from the copy.
                    if (frdgIdx.CountFelterToIndberet() > 0)
                    {
                        prFradrag[count] = new ServiceFradragAngivelseStrukturType();

                        string cvrNr = beloebFelter.RemoveString("460cvr");

                        // Spaces are removed only from Danish CPR or CVR numbers; a foreign
                        // seller's text in case 3 keeps its spacing.
                        if (persontype == 1 || persontype == 2)
                        {
                            cvrNr = cvrNr.Replace(" ", string.Empty);
                        }

                        if (type != null)
                        {
                            prFradrag[count].BoligTypeValg = new ServiceFradragAngivelseStrukturTypeBoligTypeValg();
                            // The dwelling type text must be numeric, or Convert.ToInt16 throws
                            // and the exception leaves CreateSelvangivelse; a value outside 1 to 3
                            // leaves BoligTypeValg without an item.
                            var typeInt = Convert.ToInt16(type.Rettet);
                            switch (typeInt)
                            {
                                // The generated choice needs both Item and ItemElementName; the
                                // element name tells XmlSerializer whether the number is written
                                // as a CPR or a CVR element.
                                case 1:
                                    {
                                        var helaarsBoligValg = new ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsbolig();
                                        var saelgerIdentValg = new ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsboligSaelgerIdentifikationValg();

                                        saelgerIdentValg.Item = cvrNr;
                                        switch (persontype)
                                        {
                                            case 1:
                                                saelgerIdentValg.ItemElementName = ItemChoiceType1.SaelgerCPRNummerIdentifikator;
                                                break;
                                            case 2:
                                                saelgerIdentValg.ItemElementName = ItemChoiceType1.SaelgerCVRNummerIdentifikator;
                                                break;
                                        }
                                        helaarsBoligValg.SaelgerIdentifikationValg = saelgerIdentValg;
                                        prFradrag[count].BoligTypeValg.Item = helaarsBoligValg;
                                    }
                                    break;
                                case 2: // fritid dk
                                    {
                                        var fritidsboligDk = new ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligDK();
                                        var saelgIdentValg = new ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligDKSaelgerIdentifikationValg();
                                        saelgIdentValg.Item = cvrNr;
                                        switch (persontype)
                                        {
                                            case 1:
                                                saelgIdentValg.ItemElementName = ItemChoiceType2.SaelgerCPRNummerIdentifikator;
                                                break;
                                            case 2:
                                                saelgIdentValg.ItemElementName = ItemChoiceType2.SaelgerCVRNummerIdentifikator;
                                                break;
                                        }
                                        fritidsboligDk.SaelgerIdentifikationValg = saelgIdentValg;
                                        prFradrag[count].BoligTypeValg.Item = fritidsboligDk;
                                    }
                                    break;
                                // A foreign holiday home has no CPR/CVR choice; the seller text
                                // goes into a free-text element together with a rented-out flag.
                                case 3: // fritid udland
                                    var fritidsboligUdl = new ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligUdland();
                                    fritidsboligUdl.ServicefradragUdenlandskVirksomhedNummerEllerNavnText = cvrNr;
                                    // The rented-out flag is true when 460udlejet holds "1".
                                    fritidsboligUdl.ServicefradragFritidsboligUdlejetIndikator = beloebFelter.RemoveBool("460udlejet", "1");
                                    prFradrag[count].BoligTypeValg.Item = fritidsboligUdl;
                                    break;
                            }

                        }
                        if (beloebFelter.Contains("460belob"))
                        {
                            var beloeb = beloebFelter.RemoveString("460belob");

                            if (beloeb != "")
                            {
                                // Round-tripping through decimal normalises the amount text, so
                                // "0500" is sent as "500"; text that is not a number throws here.
                                prFradrag[count].ServicefradragAngivelseBeloeb = Convert.ToString(Convert.ToDecimal(beloeb));
                            }
                        }
                        // A missing or unparsable payment date is sent as DateTime.MinValue rather
                        // than left out.
                        prFradrag[count].ServicefradragBetalingDato = beloebFelter.RemoveDateTime("460dato", _dateFormat) ?? DateTime.MinValue;

                        // Field 460type carries the work-type code and is sent as text.
                        string dato = beloebFelter.RemoveString("460type");
                        prFradrag[count].ServicefradragArbejdstypeKode = dato;
                        count++;
                    }
                    // Logged for every section, including skipped ones, so fields that were not
                    // used in any section are visible in the log.
                    LogIkkeIndberettedebelob(beloebFelter);
                }
            }
            Log.Info("RenmeLiaClient.CreateServicefradrag - SLUT");
            return prFradrag;
        }

        /// <summary>
        /// Returns the amounts (485b) of interest entries whose type 485type is "1", or null when
        /// there are none. The size comes from CountStudielaan on each entry, and retIdx packs the
        /// matches from index 0.
        /// </summary>
        private decimal[] CreateRenteudgiftSGStudielaanListe(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateRenteudgiftSGStudielaanListe (renteudgifter) - START");
            var count = model.Skatteyder.Renteudgifter.Where(feltlist => feltlist.CountStudielaan() > 0).Count();
            decimal[] prRente = null;

            if (count > 0)
            {
                prRente = new decimal[count];

                int idx = 0;
                int retIdx = 0;
                // These lookups use FindBeloebFelt on the full field list, so the Indberet flag is
                // not applied to type or amount here.
                foreach (var renteIdx in model.Skatteyder.Renteudgifter)
                {
                    var felt = renteIdx.FindBeloebFelt("485type");
                    var btfelt = renteIdx.FindBeloebFelt("485b");
                    if (felt != null && felt.Rettet == "1")
                    {
                        if (btfelt != null)
                        {
                            // The amount text must be a decimal or Convert.ToDecimal throws; a
                            // type-1 entry without 485b leaves its slot at zero.
                            prRente[retIdx] = Convert.ToDecimal(btfelt.Rettet);
                            Log.Info("485 RenteudgiftSGStudielaan : " + retIdx.ToString() + " (renteudgift idx: " + idx.ToString() + "): " + prRente[retIdx]);
                            retIdx++;
                        }
                    }
                    idx++;
                }
            }
            Log.Info("RenmeLiaClient.CreateRenteudgiftSGStudielaanListe (renteudgifter) - SLUT");
            return prRente;
        }

        /// <summary>
        /// Same scheme as the student-loan list, for interest entries whose 485type is "2".
        /// </summary>
        private decimal[] CreateRenteudgiftStiftelseProvision(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateRenteudgiftStiftelseProvision (renteudgifter) - START");
            var count = model.Skatteyder.Renteudgifter.Where(feltlist => feltlist.CountStiftelseProvision() > 0).Count();
            decimal[] prRente = null;

            if (count > 0)
            {
                prRente = new decimal[count];

                int idx = 0;
                int retIdx = 0;
                foreach (var renteIdx in model.Skatteyder.Renteudgifter)
                {
                    var felt = renteIdx.FindBeloebFelt("485type");
                    var btfelt = renteIdx.FindBeloebFelt("485b");
                    if (felt != null && felt.Rettet == "2")
                    {
                        if (btfelt != null)
                        {
                            prRente[retIdx] = Convert.ToDecimal(btfelt.Rettet);
                            Log.Info("485 RenteudgiftStiftelseProvision : " + retIdx.ToString() + " (renteudgift idx: " + idx.ToString() + "): " + prRente[retIdx]);
                            retIdx++;
                        }
                    }
                    idx++;
                }
            }
            Log.Info("RenmeLiaClient.CreateRenteudgiftStiftelseProvision (renteudgifter) - SLUT");
            return prRente;
        }

        /// <summary>
        /// Same scheme as the student-loan list, for interest entries whose 485type is "3".
        /// </summary>
        private decimal[] CreateRenteudgiftLaanMereEndToEjere(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateRenteudgiftLaanMereEndToEjere (renteudgifter) - START");
            var count = model.Skatteyder.Renteudgifter.Where(feltlist => feltlist.CountLaanMedToEjere() > 0).Count();
            decimal[] prRente = null;

            if (count > 0)
            {
                prRente = new decimal[count];

                int idx = 0;
                int retIdx = 0;
                foreach (var renteIdx in model.Skatteyder.Renteudgifter)
                {
                    var felt = renteIdx.FindBeloebFelt("485type");
                    var btfelt = renteIdx.FindBeloebFelt("485b");
                    if (felt != null && felt.Rettet == "3")
                    {
                        if (btfelt != null)
                        {
                            prRente[retIdx] = Convert.ToDecimal(btfelt.Rettet);
                            Log.Info("485 RenteudgiftLaanMereEndToEjere : " + retIdx.ToString() + " (renteudgift idx: " + idx.ToString() + "): " + prRente[retIdx]);
                            retIdx++;
                        }
                    }
                    idx++;
                }
            }
            Log.Info("RenmeLiaClient.CreateRenteudgiftLaanMereEndToEjere (renteudgifter) - SLUT");
            return prRente;
        }

        /// <summary>
        /// Returns one private-debt entry per interest entry whose 485type is "4", or null when
        /// none. Each entry carries the amount from 485b and a creditor identified by CPR, by CVR,
        /// or by name and address when neither number is given.
        /// </summary>
        private GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType[] CreateRenteudgiftPrivatrente(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateRenteudgiftPrivatrente (renteudgift) - START");
            // The array is sized by CountGaeldTilPrivate, while entries are chosen by 485type "4";
            // idx advances only for chosen entries, so they are packed from 0.
            var count = model.Skatteyder.Renteudgifter.Where(feltlist => feltlist.CountGaeldTilPrivate() > 0).Count();
            GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType[] prRenteudgift = null;

            if (count > 0)
            {
                prRenteudgift = new GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType[count];

                int idx = 0;
                foreach (var renteIdx in model.Skatteyder.Renteudgifter)
                {
                    var felt = renteIdx.FindBeloebFelt("485type");
                    if (felt != null && felt.Rettet == "4")
                    {
                        // privatrente
                      var  beloebFelter = new BeloebFelter(renteIdx.BeloebFelter.Where(f => f.Indberet).ToArray());

                        // Unlike the other interest lists, this one uses the Indberet-filtered
                        // copy so consumed fields can be logged as unused afterwards.
                        prRenteudgift[idx] = new GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType();

                        if (beloebFelter.Contains("485b"))
                        {
                            prRenteudgift[idx].RenteUdgiftAndenGaeldGaeldTilPrivatBeloeb = beloebFelter.RemoveDecimal("485b");
                            Log.Info("485b RenteUdgiftAndenGaeldGaeldTilPrivatBeloeb: " + prRenteudgift[idx].RenteUdgiftAndenGaeldGaeldTilPrivatBeloeb);
                        }

                        // With only 485b reported, no creditor choice is built at all.
                        if (beloebFelter.Count() > 0)
                        {

                            var kreditorIdValg = new GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg();
                            // Creditor priority is CPR first, then CVR, then a name-and-address
                            // person; only the CPR value has its spaces removed.
                            if (beloebFelter.Contains("485cpr"))
                            {
                                kreditorIdValg.Item = beloebFelter.RemoveString("485cpr").Replace(" ", string.Empty);
                                kreditorIdValg.ItemElementName = ItemChoiceType3.KreditorCPRNummerIdentifikator;
                                Log.Info("485cpr : " + kreditorIdValg.Item);
                            }
                            else if (beloebFelter.Contains("485cvr"))
                            {
                                kreditorIdValg.Item = beloebFelter.RemoveString("485cvr");
                                kreditorIdValg.ItemElementName = ItemChoiceType3.KreditorCVRNummerIdentifikator;
                                Log.Info("485cvr : " + kreditorIdValg.Item);
                            }
                            else
                            {
                                // The name-and-address creditor is only built when some field is
                                // still left to fill it.
                                if (beloebFelter.Count() > 0)
                                {
                                    Log.Info("485: NonCPRPerson");
                                    // Organisation eller udenlandsk person
                                    var nonCprPerson = new GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValgNonCPRPerson();
                                    if (beloebFelter.Contains("485f"))
                                    {
                                        var navn = beloebFelter.RemoveString("485f");
                                        // The name is split at its last space: "Ab Cd Ef" gives
                                        // given name "Ab Cd" and surname "Ef". A space at index 0
                                        // or 1, as in "A B", or no space keeps the whole text as
                                        // the given name.
                                        var fNavnIdx = navn.LastIndexOf(' ');
                                        if (fNavnIdx > 1)
                                        {
                                            nonCprPerson.PersonGivenName = navn.Substring(0, fNavnIdx);
                                            nonCprPerson.PersonSurnameName = navn.Substring(fNavnIdx + 1);
                                        }
                                        else
                                        {
                                            nonCprPerson.PersonGivenName = navn;
                                        }
                                        Log.Info("485f PersonGivenName: " + nonCprPerson.PersonGivenName);
                                        Log.Info("485f PersonSurnameName: " + nonCprPerson.PersonSurnameName);
                                    }
                                    // The four address lines are always assigned, so missing lines
                                    // are sent with whatever RemoveString returns for an absent
                                    // field.
                                    nonCprPerson.PostalAddressFirstLineText = beloebFelter.RemoveString("485a1");
                                    Log.Info("485a1 PostalAddressFirstLineText: " + nonCprPerson.PostalAddressFirstLineText);
                                    nonCprPerson.PostalAddressSecondLineText = beloebFelter.RemoveString("485a2");
                                    Log.Info("485a2 PostalAddressSecondLineText: " + nonCprPerson.PostalAddressSecondLineText);
                                    nonCprPerson.PostalAddressThirdLineText = beloebFelter.RemoveString("485a3");
                                    Log.Info("485a3 PostalAddressThirdLineText: " + nonCprPerson.PostalAddressThirdLineText);
                                    nonCprPerson.PostalAddressFourthLineText = beloebFelter.RemoveString("485a4");
                                    Log.Info("485a4 PostalAddressFourthLineText: " + nonCprPerson.PostalAddressFourthLineText);

                                    // The country element is created only when 485land exists, so
                                    // it is omitted rather than sent empty.
                                    if (beloebFelter.Contains("485land"))
                                    {
                                        nonCprPerson.CountryIdentificationCode = new CountryIdentificationCodeType();
                                        nonCprPerson.CountryIdentificationCode.Value = beloebFelter.RemoveString("485land");
                                    }
                                    kreditorIdValg.Item = nonCprPerson;
                                    kreditorIdValg.ItemElementName = ItemChoiceType3.KreditorNonCPRPersonStandardAdresseStruktur;
                                }
                            }

                            prRenteudgift[idx].KreditorIdentifikationValg = kreditorIdValg;
                        }
                        // Anything left, such as type or unused sub-fields, is logged as not used.
                        LogIkkeIndberettedebelob(beloebFelter);
                        idx++;
                    }
                }
            }
            Log.Info("RenmeLiaClient.CreateRenteudgiftPrivatrente - SLUT");
            return prRenteudgift;
        }

        /// <summary>
        /// Returns the paid amounts (411betalt) of maintenance entries whose 411bt is "3" and which
        /// have aftægtsydelse fields, or null when there are none, packed from index 0 by afTydIdx.
        /// </summary>
        private decimal[] CreateAftagtydelse(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateAftagtydelse (underholdsbidrag) - START");
            var count = model.Skatteyder.Underholdsbidrag.Where(feltlist => feltlist.CountAftaegtydelser() > 0).Count();
            decimal[] prAfTyd = null;

            if (count > 0)
            {
                prAfTyd = new decimal[count];

                int idx = 0;
                int afTydIdx = 0;
                foreach (var underholdIdx in model.Skatteyder.Underholdsbidrag)
                {
                    var felt = underholdIdx.FindBeloebFelt("411bt");
                    var btfelt = underholdIdx.FindBeloebFelt("411betalt");
                    // Repeats the count condition inside the loop so the packed entries match the
                    // size of the array.
                    if (felt != null && felt.Rettet == "3" && underholdIdx.CountAftaegtydelser() > 0)
                    {
                        if (btfelt != null)
                        {
                            Log.Info("411 Aftaegtydelse : " + afTydIdx.ToString() + " (underhold idx: " + idx.ToString() + ")");
                            prAfTyd[afTydIdx] = Convert.ToDecimal(btfelt.Rettet);
                            Log.Info("411 Betalt: " + prAfTyd[afTydIdx]);
                            afTydIdx++;
                        }
                    }
                }
            }
            Log.Info("RenmeLiaClient.CreateAftagtydelse (underholdsbidrag) - SLUT");
            return prAfTyd;
        }

        /// <summary>
        /// Returns one child-support entry per maintenance entry with 411bt "1" and child-support
        /// fields, or null when none. Each entry identifies the child by CPR or by name, birth date
        /// and address, and picks one period: a one-off amount, the whole year, or part of the
        /// year.
        /// </summary>
        private BoerneBidragAngivelseStrukturType[] CreateBoernebidrag(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateBoernebidrag (underholdsbidrag) - START");
            var count = model.Skatteyder.Underholdsbidrag.Where(feltlist => feltlist.CountBoernebidrag() > 0).Count();
            BoerneBidragAngivelseStrukturType[] prBarn = null;

            if (count > 0)
            {
                prBarn = new BoerneBidragAngivelseStrukturType[count];

                int idx = 0;
                int barnIdx = 0;
                foreach (var underholdIdx in model.Skatteyder.Underholdsbidrag)
                {
                    var felt = underholdIdx.FindBeloebFelt("411bt");
                    // The same condition as the count keeps barnIdx inside the array.
                    if (felt != null && felt.Rettet == "1" && underholdIdx.CountBoernebidrag() > 0)
                    {
                        Log.Info("411 Børnebidrag : " + barnIdx.ToString() + " (underhold idx: " + idx.ToString() + ")");
                        prBarn[barnIdx] = new BoerneBidragAngivelseStrukturType();

                        var beloebFelter = new BeloebFelter(underholdIdx.BeloebFelter.Where(f => f.Indberet).ToArray());
                        // 411bt is consumed so it is not counted as a real field below nor logged
                        // as unused.
                        beloebFelter.RemoveInt("411bt");
                        if (beloebFelter.Count() > 0)
                        {
                            prBarn[barnIdx].BarnIdentifikationValg = new BoerneBidragAngivelseStrukturTypeBarnIdentifikationValg();
                            // A CPR number, spaces removed, wins over name and address; the
                            // non-CPR branch then consumes all the identity fields.
                            if (beloebFelter.Contains("411cpr"))
                            {
                                prBarn[barnIdx].BarnIdentifikationValg.Item = beloebFelter.RemoveString("411cpr").Replace(" ", string.Empty);
                                Log.Info("411cpr: " + prBarn[barnIdx].BarnIdentifikationValg.Item);
                            }
                            else
                            {
                                var barnUdenCpr = new BoerneBidragAngivelseStrukturTypeBarnIdentifikationValgNonCPRNummer();
                                if (beloebFelter.Contains("411f"))
                                {
                                    var navn = beloebFelter.RemoveString("411f");
                                    var fNavnIdx = navn.LastIndexOf(' ');
                                    if (fNavnIdx > 1)
                                    {
                                        barnUdenCpr.PersonGivenName = navn.Substring(0, fNavnIdx);
                                        barnUdenCpr.PersonSurnameName = navn.Substring(fNavnIdx + 1);
                                    }
                                    else
                                    {
                                        barnUdenCpr.PersonGivenName = navn;
                                    }
                                    Log.Info("411f PersonGivenName: " + barnUdenCpr.PersonGivenName);
                                    Log.Info("411f PersonSurnameName: " + barnUdenCpr.PersonSurnameName);
                                }
                                // A missing or unreadable birth date is sent as DateTime.MinValue.
                                barnUdenCpr.BirthDate = beloebFelter.RemoveDateTime("411fod", _dateFormat) ?? DateTime.MinValue;
                                Log.Info("411for BirthDate: " + barnUdenCpr.BirthDate);

                                barnUdenCpr.PostalAddressFirstLineText = beloebFelter.RemoveString("411a1");
                                Log.Info("411a1 PostalAddressFirstLineText: " + barnUdenCpr.PostalAddressFirstLineText);
                                barnUdenCpr.PostalAddressSecondLineText = beloebFelter.RemoveString("411a2");
                                Log.Info("411a2 PostalAddressSecondLineText: " + barnUdenCpr.PostalAddressSecondLineText);
                                barnUdenCpr.PostalAddressThirdLineText = beloebFelter.RemoveString("411a3");
                                Log.Info("411a3 PostalAddressThirdLineText: " + barnUdenCpr.PostalAddressThirdLineText);
                                barnUdenCpr.PostalAddressFourthLineText = beloebFelter.RemoveString("411a4");
                                Log.Info("411a4 PostalAddressFourthLineText: " + barnUdenCpr.PostalAddressFourthLineText);

                                if (beloebFelter.Contains("411land"))
                                {
                                    barnUdenCpr.CountryIdentificationCode = new CountryIdentificationCodeType();
                                    barnUdenCpr.CountryIdentificationCode.Value = beloebFelter.RemoveString("411land");
                                }

                                prBarn[barnIdx].BarnIdentifikationValg.Item = barnUdenCpr;
                            }

                            var periodeNorm = new BoerneBidragAngivelseStrukturTypePeriodeValg();
                            // All three period flags are read and consumed up front; if several
                            // are yes, the one-off amount wins, then whole year, then part year.
                            // None yes leaves the period choice without an item.
                            var daab = beloebFelter.RemoveBool("411en", Const.StrJa);
                            var hele = beloebFelter.RemoveBool("411hel", Const.StrJa);
                            var dele = beloebFelter.RemoveBool("411del", Const.StrJa);

                            if (daab)
                            {
                                var engange = new BoerneBidragAngivelseStrukturTypePeriodeValgEngangsbeloeb();
                                // Each optional amount is marked specified only if its field
                                // exists; RemoveDecimal is still called, which consumes the field.
                                engange.UnderholdBoerneBidragBeloebDaabBeloebSpecified = beloebFelter.Contains("411daab");
                                engange.UnderholdBoerneBidragBeloebDaabBeloeb = beloebFelter.RemoveDecimal("411daab");
                                engange.UnderholdBoerneBidragBeloebKonfirmationBeloebSpecified = beloebFelter.Contains("411konf");
                                engange.UnderholdBoerneBidragBeloebKonfirmationBeloeb = beloebFelter.RemoveDecimal("411konf");
                                Log.Info("411en Engangsbeløb: " + engange.UnderholdBoerneBidragBeloebDaabBeloeb);
                                Log.Info("411daab UnderholdBoerneBidragBeloebDaabBeloeb: " + engange.UnderholdBoerneBidragBeloebDaabBeloeb);
                                Log.Info("411konf UnderholdBoerneBidragBeloebKonfirmationBeloeb: " + engange.UnderholdBoerneBidragBeloebKonfirmationBeloeb);
                                periodeNorm.Item = engange;
                            }
                            else if (hele)
                            {
                                Log.Info("411hel Helårsbeløb");

                                var helaar = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaret();

                                BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValg bidragTypeValg = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValg();

                                // Within the whole-year period the support type is normal, normal
                                // plus a percentage (411pct), or an agreed monthly amount (411md),
                                // checked in that order.
                                if (beloebFelter.RemoveBool("411norm", Const.StrJa))
                                {
                                    BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgNormalBidrag normal = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgNormalBidrag();
                                    normal.DummyMarkeringIndikator = true;
                                    bidragTypeValg.Item = normal;
                                    Log.Info("411norm Normalbidrag");
                                }
                                else if (beloebFelter.RemoveBool("411npct", Const.StrJa))
                                {
                                    BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgNormalBidragMedTillaeg normalpct = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgNormalBidragMedTillaeg();
                                    normalpct.UnderholdBoerneBidragNormalbidragProcentTillaegProcent = Convert.ToString(beloebFelter.RemoveDecimal("411pct"));
                                    bidragTypeValg.Item = normalpct;
                                    Log.Info("411npct Normalbidrag + pcttillæg: " + normalpct.UnderholdBoerneBidragNormalbidragProcentTillaegProcent);
                                }
                                else if (beloebFelter.RemoveBool("411paft", Const.StrJa))
                                {
                                    BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgBeloebEfterAftale afta = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgBeloebEfterAftale();
                                    afta.UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb = beloebFelter.RemoveDecimal("411md");
                                    bidragTypeValg.Item = afta;
                                    Log.Info("411paft Privat aftale (md): " + afta.UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb);
                                }

                                helaar.BidragTypeValg = bidragTypeValg;

                                periodeNorm.Item = helaar;
                            }
                            else if (dele)
                            {
                                Log.Info("411del Delårsbeløb");

                                // model.Aar supplies the defaults for a missing period: a missing
                                // start date becomes the first day of that year and a missing end
                                // the last day.
                                var aar = Convert.ToInt16(model.Aar);
                                var period = new BoerneBidragAngivelseStrukturTypePeriodeValgPeriode();
                                // Dates are parsed with the format stored by CreateSelvangivelse.
                                period.UnderholdBoerneBidragDaekningPeriodeStartDato = beloebFelter.RemoveDateTime("411st", _dateFormat) ?? new DateTime(aar, 1, 1);
                                Log.Info("411st Børnebidrag start dato: " + period.UnderholdBoerneBidragDaekningPeriodeStartDato);
                                period.UnderholdBoerneBidragDaekningPeriodeSlutDato = beloebFelter.RemoveDateTime("411sl", _dateFormat) ?? new DateTime(aar, 12, 31);
                                Log.Info("411st Børnebidrag slut dato: " + period.UnderholdBoerneBidragDaekningPeriodeSlutDato);

                                BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValg bidragTypeValg = new BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValg();
                                if (beloebFelter.RemoveBool("411norm", Const.StrJa))
                                {
                                    BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidrag normal = new BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidrag();
                                    normal.DummyMarkeringIndikator = true;
                                    bidragTypeValg.Item = normal;
                                    Log.Info("411norm Normalbidrag");
                                }
                                else if (beloebFelter.RemoveBool("411npct", Const.StrJa))
                                {
                                    BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidragMedTillaeg normalpct = new BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidragMedTillaeg();
                                    normalpct.UnderholdBoerneBidragNormalbidragProcentTillaegProcent = Convert.ToString(beloebFelter.RemoveDecimal("411pct"));
                                    bidragTypeValg.Item = normalpct;
                                    Log.Info("411npct Normalbidrag + pcttillæg: " + normalpct.UnderholdBoerneBidragNormalbidragProcentTillaegProcent);
                                }
                                else if (beloebFelter.RemoveBool("411paft", Const.StrJa))
                                {
                                    BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgBeloebEfterAftale afta = new BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgBeloebEfterAftale();
                                    afta.UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb = beloebFelter.RemoveDecimal("411md");
                                    bidragTypeValg.Item = afta;
                                    Log.Info("411paft Privat aftale (md): " + afta.UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb);
                                }

                                period.BidragTypeValg = bidragTypeValg;

                                periodeNorm.Item = period;
                            }

                            prBarn[barnIdx].PeriodeValg = periodeNorm;
                        }
                        LogIkkeIndberettedebelob(beloebFelter);
                        barnIdx++;
                    }
                    idx++;
                }
            }
            Log.Info("RenmeLiaClient.CreateBoernebidrag (underholdsbidrag) - SLUT");
            return prBarn;
        }

        private void SetDato(DateTime webservicedate, BeloebFelter beloebFelter, string name, string logtxt)
        {
            var dt = beloebFelter.RemoveDateTime(name, _dateFormat) ?? DateTime.MinValue;
            if (dt != DateTime.MinValue)
            {
                webservicedate = dt;
                Log.Info(logtxt + ": " + dt.ToString());
            }
        }

        /// <summary>
        /// Returns one spouse-support entry per maintenance entry with 411bt "2" and spouse-support
        /// fields, or null when none. It sends the monthly amount, the period (defaulting to the
        /// whole income year), and the spouse by CPR or by name, birth date and address.
        /// </summary>
        private AegtefaelleBidragAngivelseStrukturType[] CreateAegtefaellebidrag(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateAegtefaellebidrag (underholdsbidrag) - START");
            var count = model.Skatteyder.Underholdsbidrag.Where(feltlist => feltlist.CountAegtefaellebidrag() > 0).Count();
            AegtefaelleBidragAngivelseStrukturType[] prAegteBidrag = null;

            if (count > 0)
            {
                prAegteBidrag = new AegtefaelleBidragAngivelseStrukturType[count];

                int idx = 0;
                int afTydIdx = 0;
                foreach (var underholdIdx in model.Skatteyder.Underholdsbidrag)
                {
                    var felt = underholdIdx.FindBeloebFelt("411bt");
                    // Matches the count condition so afTydIdx stays inside the array.
                    if (felt != null && felt.Rettet == "2" && underholdIdx.CountAegtefaellebidrag() > 0)
                    {
                        Log.Info("411 Ægtefællebidrag : " + afTydIdx.ToString() + " (underhold idx: " + idx.ToString() + ")");
                        prAegteBidrag[afTydIdx] = new AegtefaelleBidragAngivelseStrukturType();

                        var beloebFelter = new BeloebFelter(underholdIdx.BeloebFelter.Where(f => f.Indberet).ToArray());
                        beloebFelter.RemoveInt("411bt");
                        if (beloebFelter.Count() > 0)
                        {
                            // Monthly amount comes from 411md, the same field number the
                            // child-support agreed amount uses.
                            prAegteBidrag[afTydIdx].UnderholdAEgtefaelleBidragMaanedligBeloeb = beloebFelter.RemoveDecimal("411md");
                            Log.Info("411md Ægtefællebidrag (md): " + prAegteBidrag[afTydIdx].UnderholdAEgtefaelleBidragMaanedligBeloeb);

                            var aar = Convert.ToInt16(model.Aar);
                            prAegteBidrag[afTydIdx].UnderholdAEgtefaelleBidragPeriodeStartDato = beloebFelter.RemoveDateTime("411st", _dateFormat) ?? new DateTime(aar, 1, 1);
                            Log.Info("411ust Ægtefællebidrag start dato: " + prAegteBidrag[afTydIdx].UnderholdAEgtefaelleBidragPeriodeStartDato);
                            prAegteBidrag[afTydIdx].UnderholdAEgtefaelleBidragPeriodeSlutDato = beloebFelter.RemoveDateTime("411sl", _dateFormat) ?? new DateTime(aar, 12, 31);
                            Log.Info("411ust Ægtefællebidrag slut dato: " + prAegteBidrag[afTydIdx].UnderholdAEgtefaelleBidragPeriodeSlutDato);

                            var aegBidragValg = new AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValg();
                            // Here the 411cprk yes/no flag, not the presence of 411cpr, decides
                            // whether a CPR number is sent.
                            if (beloebFelter.RemoveBool("411cprk", Const.StrJa))
                            {
                                aegBidragValg.Item = beloebFelter.RemoveString("411cpr").Replace(" ", string.Empty);
                                Log.Info("411cpr : " + aegBidragValg.Item);
                            }
                            else
                            {
                                if (beloebFelter.Count() > 0)
                                {
                                    Log.Info("411 Ægtefælle: NonCPRPerson");
                                    // Organisation eller udenlandsk person
                                    var nonCprPerson = new AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValgNonCPRPerson();
                                    if (beloebFelter.Contains("411f"))
                                    {
                                        var navn = beloebFelter.RemoveString("411f");
                                        var fNavnIdx = navn.LastIndexOf(' ');
                                        if (fNavnIdx > 1)
                                        {
                                            nonCprPerson.PersonGivenName = navn.Substring(0, fNavnIdx);
                                            nonCprPerson.PersonSurnameName = navn.Substring(fNavnIdx + 1);
                                        }
                                        else
                                        {
                                            nonCprPerson.PersonGivenName = navn;
                                        }
                                        Log.Info("411f PersonGivenName: " + nonCprPerson.PersonGivenName);
                                        Log.Info("411f PersonSurnameName: " + nonCprPerson.PersonSurnameName);
                                    }
                                    nonCprPerson.BirthDate = beloebFelter.RemoveDateTime("411fod", _dateFormat) ?? DateTime.MinValue;
                                    Log.Info("411for BirthDate: " + nonCprPerson.BirthDate);

                                    nonCprPerson.PostalAddressFirstLineText = beloebFelter.RemoveString("411a1");
                                    Log.Info("411a1 PostalAddressFirstLineText: " + nonCprPerson.PostalAddressFirstLineText);
                                    nonCprPerson.PostalAddressSecondLineText = beloebFelter.RemoveString("411a2");
                                    Log.Info("411a2 PostalAddressSecondLineText: " + nonCprPerson.PostalAddressSecondLineText);
                                    nonCprPerson.PostalAddressThirdLineText = beloebFelter.RemoveString("411a3");
                                    Log.Info("411a3 PostalAddressThirdLineText: " + nonCprPerson.PostalAddressThirdLineText);
                                    nonCprPerson.PostalAddressFourthLineText = beloebFelter.RemoveString("411a4");
                                    Log.Info("411a4 PostalAddressFourthLineText: " + nonCprPerson.PostalAddressFourthLineText);

                                    if (beloebFelter.Contains("411land"))
                                    {
                                        nonCprPerson.CountryIdentificationCode = new CountryIdentificationCodeType();
                                        // Only the spouse branch tags the country code with the
                                        // ISO 3166 alpha-2 scheme; the other country codes are
                                        // sent without a scheme.
                                        nonCprPerson.CountryIdentificationCode.scheme = _CountryIdentificationSchemeType.iso3166alpha2;
                                        nonCprPerson.CountryIdentificationCode.Value = beloebFelter.RemoveString("411land");
                                    }
                                    aegBidragValg.Item = nonCprPerson;
                                }
                            }
                            prAegteBidrag[afTydIdx].AegtefaelleIdentifikationValg = aegBidragValg;
                        }
                        LogIkkeIndberettedebelob(beloebFelter);
                        afTydIdx++;
                    }
                    idx++;
                }
            }
            Log.Info("RenmeLiaClient.CreateAegtefaellebidrag (underholdsbidrag) - SLUT");
            return prAegteBidrag;
        }

        /// <summary>
        /// Converts a percentage field to a fraction before sending: 50 becomes 0.5 and 12.5
        /// becomes 0.125.
        /// </summary>
        private decimal FormatPct(decimal number)
        {
            return number / 100;
        }

        /// <summary>
        /// Returns one entry per Danish property with reported fields, or null when there are none.
        /// Typed fields (identification, shares, dates, day counts) are consumed first and the rest
        /// are sent as amounts with their form numbers.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeEjendomAngivelse[] CreateEjendomAngivelser(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateEjendomAngivelser - START");
            // The size counts every property with reported fields, including non-Danish ones that
            // the loop skips, so trailing slots can stay null.
            var ejendomCount = model.Skatteyder.Ejendomme.Where(feltlist => feltlist.CountFelterToIndberet() > 0).Count();
            PersonSelvangivelseOpret_ITypeEjendomAngivelse[] prEjendom = null;

            if (ejendomCount > 0)
            {
                prEjendom = new PersonSelvangivelseOpret_ITypeEjendomAngivelse[ejendomCount];

                int count = 0;
                var wsFelter = new PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt[0];

                foreach (var ejdIdx in model.Skatteyder.Ejendomme)
                {
                    // Non-Danish properties are left out of this list entirely.
                    if (!ejdIdx.Dansk)
                    {
                        continue;
                    }
                    else
                    {
                        if (wsFelter != null)
                        {
                            wsFelter = null;
                        }
                        // Filtered copy per property, so the removals below never touch the model.
                        var beloebFelter = new BeloebFelter(ejdIdx.BeloebFelter.Where(felt => felt.Indberet).ToArray());

                        if (beloebFelter.Count() == 0)
                        {
                            Log.Warn("CreateEjendomAngivelser, Ingen EjendomAngivelse at indberette");
                        }
                        else
                        {
                            Log.Info("CreateEjendomAngivelser, udfyld ejendom: " + (count + 1).ToString());
                            prEjendom[count] = new PersonSelvangivelseOpret_ITypeEjendomAngivelse();

                            // 711, 711knr and 711ejd are always removed, even when they end up
                            // unused, so they never appear as amounts.
                            var felt = beloebFelter.Remove("711");
                            var knr = beloebFelter.Remove("711knr");
                            var ejd = beloebFelter.Remove("711ejd");

                            prEjendom[count].EjendomIdentifikation = new PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikation();
                            if (felt != null)
                            {
                                // A 711 value starting with "999" gets no Danish property
                                // identification; any other value builds it from the municipality
                                // code and property number.
                                if (!felt.Rettet.StartsWith("999"))
                                {
                                    // dansk ejendom
                                    var dkejendom = new PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationDanskEjendom();
                                    if (knr != null)
                                    {
                                        knr.Rettet = knr.Rettet.Trim();
                                        // The municipality code is trimmed and left-padded with
                                        // zeros to four characters, so "101" becomes "0101";
                                        // longer values are kept as they are.
                                        while (knr.Rettet.Length < 4)
                                        {
                                            knr.Rettet = "0" + knr.Rettet;
                                        }
                                        dkejendom.AuthorityCode = knr.Rettet;
                                    }

                                    if (ejd != null)
                                    {
                                        dkejendom.MunicipalRealPropertyIdentifier = ejd.Rettet;
                                    }

                                    // Familieejendom
                                    var fam = beloebFelter.Remove("027");
                                    var ben = beloebFelter.Remove("027b");

                                    // The two-family block is only added when 027 or 027b exists;
                                    // each field fills its element only if present.
                                    if (fam != null || ben != null)
                                    {
                                        var ownEjd = new PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationDanskEjendomToFamilieEjendom();

                                        if (fam != null)
                                        {
                                            ownEjd.ToFamilieEnhedsloebeNummerIdentifikator = fam.Rettet;
                                        }
                                        if (ben != null)
                                        {
                                            ownEjd.ToFamilieBenyttelseKode = ben.Rettet;
                                        }
                                        dkejendom.ToFamilieEjendom = ownEjd;
                                    }

                                    prEjendom[count].EjendomIdentifikation.DanskEjendom = dkejendom;
                                    // 703 is dropped only for Danish-identified properties; for a
                                    // "999" property it stays and may be sent as an amount.
                                    beloebFelter.Remove("703");
                                }
                            }

                            // Shares and percentages go through FormatPct, so 100 in field 735 is
                            // sent as 1.
                            prEjendom[count].EjendomAngivelseEjerandelProcentSpecified = beloebFelter.Contains("735");
                            if (prEjendom[count].EjendomAngivelseEjerandelProcentSpecified)
                            {
                                prEjendom[count].EjendomAngivelseEjerandelProcent = FormatPct(beloebFelter.RemoveDecimal("735"));
                                Log.Info("735 EjendomAngivelseEjerandelProcent: " + prEjendom[count].EjendomAngivelseEjerandelProcent);
                            }
                            prEjendom[count].EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorSpecified =
                                beloebFelter.Contains("712");
                            if (prEjendom[count].EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorSpecified)
                            {
                                prEjendom[count].EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikator =
                                    beloebFelter.RemoveBool("712", Const.StrJa);
                                Log.Info("712 EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikator: " + prEjendom[count].EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikator);
                            }
                            // The property type code is always set; a missing 705 sends whatever
                            // RemoveString returns for an absent field.
                            prEjendom[count].EjendomAngivelseEjendomstypeKode = beloebFelter.RemoveString("705");
                            Log.Info("705 EjendomAngivelseEjendomstypeKode: " + prEjendom[count].EjendomAngivelseEjendomstypeKode);
                            // A date is sent only when it parses; an unreadable 732 is still
                            // consumed but its element stays unspecified.
                            if (beloebFelter.Contains("732"))
                            {
                                var datTmp = beloebFelter.RemoveDateTime("732", _dateFormat);
                                if (datTmp.HasValue)
                                {
                                    prEjendom[count].EjendomAngivelseOvertagelseDatoSpecified = true;
                                    prEjendom[count].EjendomAngivelseOvertagelseDato = Convert.ToDateTime(datTmp);
                                    Log.Info("732 EjendomAngivelseOvertagelseDato: " + prEjendom[count].EjendomAngivelseOvertagelseDato);
                                }
                            }
                            if (beloebFelter.Contains("766"))
                            {
                                var datTmp = beloebFelter.RemoveDateTime("766", _dateFormat);
                                if (datTmp.HasValue)
                                {
                                    prEjendom[count].EjendomAngivelseIndflytningDatoSpecified = true;
                                    prEjendom[count].EjendomAngivelseIndflytningDato = Convert.ToDateTime(datTmp);
                                    Log.Info("766 EjendomAngivelseIndflytningDato: " + prEjendom[count].EjendomAngivelseIndflytningDato);
                                }
                            }
                            prEjendom[count].EjendomAngivelseIndflytningEfterIndkomstaarIndikatorSpecified =
                                beloebFelter.Contains("772");
                            if (prEjendom[count].EjendomAngivelseIndflytningEfterIndkomstaarIndikatorSpecified)
                            {
                                prEjendom[count].EjendomAngivelseIndflytningEfterIndkomstaarIndikator =
                                    beloebFelter.RemoveBool("772", Const.StrJa);
                                Log.Info("772 EjendomAngivelseIndflytningEfterIndkomstaarIndikator: " + prEjendom[count].EjendomAngivelseIndflytningEfterIndkomstaarIndikator);
                            }
                            if (beloebFelter.Contains("733"))
                            {
                                var datTmp = beloebFelter.RemoveDateTime("733", _dateFormat);
                                if (datTmp.HasValue)
                                {
                                    prEjendom[count].EjendomAngivelseKoeberOvertagelseDatoSpecified = true;
                                    prEjendom[count].EjendomAngivelseKoeberOvertagelseDato = Convert.ToDateTime(datTmp);
                                    Log.Info("733 EjendomAngivelseKoeberOvertagelseDato: " + prEjendom[count].EjendomAngivelseKoeberOvertagelseDato);
                                }
                            }

                            if (beloebFelter.Contains("767"))
                            {
                                var datTmp = beloebFelter.RemoveDateTime("767", _dateFormat);
                                if (datTmp.HasValue)
                                {
                                    prEjendom[count].EjendomAngivelseUdflytningDatoSpecified = true;
                                    prEjendom[count].EjendomAngivelseUdflytningDato = Convert.ToDateTime(datTmp);
                                    Log.Info("767 EjendomAngivelseUdflytningDato: " + prEjendom[count].EjendomAngivelseUdflytningDato);
                                }
                            }
                            if (beloebFelter.Contains("768"))
                            {
                                prEjendom[count].EjendomAngivelseUbeboeligdageKvantitet = beloebFelter.RemoveString("768");
                                Log.Info("768 EjendomAngivelseUbeboeligdageKvantitet: " + prEjendom[count].EjendomAngivelseUbeboeligdageKvantitet);
                            }
                            if (beloebFelter.Contains("736"))
                            {
                                prEjendom[count].EjendomAngivelseDelvisUdlejningsdageKvantitet = beloebFelter.RemoveString("736");
                                Log.Info("736 EjendomAngivelseDelvisUdlejningsdageKvantitet: " + prEjendom[count].EjendomAngivelseDelvisUdlejningsdageKvantitet);
                            }
                            prEjendom[count].EjendomAngivelseDelvisUdlejningsandelProcentSpecified =
                                beloebFelter.Contains("737");
                            if (prEjendom[count].EjendomAngivelseDelvisUdlejningsandelProcentSpecified)
                            {
                                prEjendom[count].EjendomAngivelseDelvisUdlejningsandelProcent = FormatPct(beloebFelter.RemoveDecimal("737"));
                                Log.Info("737 EjendomAngivelseDelvisUdlejningsandelProcent: " + prEjendom[count].EjendomAngivelseDelvisUdlejningsandelProcent);
                            }
                            if (beloebFelter.Contains("739"))
                            {
                                prEjendom[count].EjendomAngivelseHelUdlejningsdageKvantitet = beloebFelter.RemoveString("739");
                                Log.Info("739 EjendomAngivelseHelUdlejningsdageKvantitet: " + prEjendom[count].EjendomAngivelseHelUdlejningsdageKvantitet);
                            }
                            prEjendom[count].EjendomAngivelseErhvervsanvendelsesandelProcentSpecified =
                                beloebFelter.Contains("744");
                            if (prEjendom[count].EjendomAngivelseErhvervsanvendelsesandelProcentSpecified)
                            {
                                prEjendom[count].EjendomAngivelseErhvervsanvendelsesandelProcent = FormatPct(beloebFelter.RemoveDecimal("744"));
                                Log.Info("744 EjendomAngivelseErhvervsanvendelsesandelProcent: " + prEjendom[count].EjendomAngivelseErhvervsanvendelsesandelProcent);
                            }
                            if (beloebFelter.Contains("746"))
                            {
                                prEjendom[count].EjendomAngivelseErhvervsanvendelsesdageKvantitet = beloebFelter.RemoveString("746");
                                Log.Info("746 EjendomAngivelseErhvervsanvendelsesdageKvantitet: " + prEjendom[count].EjendomAngivelseErhvervsanvendelsesdageKvantitet);
                            }
                            if (beloebFelter.Contains("747"))
                            {
                                prEjendom[count].EjendomAngivelseErhvervsudlejningsdageKvantitet = beloebFelter.RemoveString("747");
                                Log.Info("747 EjendomAngivelseErhvervsudlejningsdageKvantitet: " + prEjendom[count].EjendomAngivelseErhvervsudlejningsdageKvantitet);
                            }

                            // 105 is removed so it is never sent as a property amount.
                            beloebFelter.Remove("105");

                            // Same index-preserving scheme as the company amounts: the array
                            // length equals the remaining fields and unparsable ones leave null
                            // slots.
                            wsFelter = new PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt[beloebFelter.Count()];
                            for (int i = 0; i < beloebFelter.Count(); i++)
                            {
                                if (beloebFelter.Get(i).Rettet != "")
                                {
                                    decimal dt;
                                    if (decimal.TryParse(beloebFelter.Get(i).Rettet, out dt))
                                    {
                                        wsFelter[i] = CreateEjendomBeloebsfelt(beloebFelter.Get(i).FeltNummer, dt);
                                        Log.Info("CreateEjendomBeloebsfelt: " + i.ToString() + " - " + beloebFelter.Get(i).FeltNummer + " - " + dt);
                                    }
                                    else
                                    {
                                        Log.Warn("Ikke forventet tal: " + i.ToString() + " - " + beloebFelter.Get(i).FeltNummer + ": " + beloebFelter.Get(i).Rettet);
                                    }
                                }
                            }

                            if (wsFelter != null)
                            {
                                prEjendom[count].BeloebsfeltListe = wsFelter;
                            }
                            count++;
                        }
                    }
                }

                // If no Danish property produced an entry, slot 0 is still null and the whole list
                // is dropped instead of sending empty slots.
                if (prEjendom[0] == null)
                {
                    Log.Info("Ingen ejendomme alligevel!");
                    prEjendom = null;
                }
                Log.Info("CreateEjendomAngivelser (ejendom) - SLUT");
            }
            return prEjendom;
        }

        /// <summary>
        /// Amount field for a company section; same shape as the return-level and property builders
        /// but with the generated Regnskab type.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt CreateRegnskabAngivelseBeloebsfelt(string felt, decimal beloeb)
        {
            Log.Info(string.Format("CreateRegnskabAngivelseBeloebsfelt \tFelt: {0} \tBeløb: {1} ", felt, beloeb));
            return new PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt {BlanketFeltNummerIdentifikator = felt, SelvangivelseFeltIndholdBeloeb = beloeb};
        }

        /// <summary>
        /// Amount field for a property section, using the generated Ejendom type.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt CreateEjendomBeloebsfelt(string felt, decimal beloeb)
        {
            Log.Info(string.Format("CreateEjendomBeloebsfelt \tFelt: {0} \tBeløb: {1} ", felt, beloeb));
            return new PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt {BlanketFeltNummerIdentifikator = felt, SelvangivelseFeltIndholdBeloeb = beloeb};
        }

        private PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator CreateRegnskabAngivelseIdentifikatorfelt(string felt, string value)
        {
            Log.Info("RenmeLiaClient.CreateRegnskabAngivelseBeloebsfelt");
            var regnskabHeader = new PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator();
            regnskabHeader.ItemElementName = ItemChoiceType.SENummerIdentifikator;

            value = value.Replace(" ", string.Empty);
            regnskabHeader.Item = value;
            return regnskabHeader;
        }


        /// <summary>
        /// Replaces _request with a request deserialised from the XML file, such as the one
        /// SerializeRequest writes, so a stored submission can be sent again.
        /// </summary>
        private void LoadOldXmlRequest(string filnavn)
        {
            XmlSerializer mySerializer = new XmlSerializer(typeof (PersonSelvangivelseOpret_IType));

            // To read the file, create a FileStream.
            FileStream myFileStream = new FileStream(filnavn, FileMode.Open, FileAccess.Read, FileShare.Read);
            // DTD processing is prohibited and no resolver is set, so the reader rejects documents
            // with a DTD and fetches no external resources.
            XmlReader myReader = XmlReader.Create(myFileStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
            // Call the Deserialize method and cast to the object type.
            _request = (PersonSelvangivelseOpret_IType) mySerializer.Deserialize(myReader);
            myFileStream.Close();
        }


        /// <summary>
        /// Writes the request about to be sent as XML into the current log folder, overwriting the
        /// previous file of the same name.
        /// </summary>
        private void SerializeRequest()
        {
            string serviceName = "PersonSelvangivelseOpret";
            Directory.CreateDirectory(Settings.Default.WebServiceLogDir);
            // The file sits in Settings.Default.WebServiceLogDir, which CreateSelvangivelse sets;
            // that call must come first or the folder is whatever the settings held.
            string path = Settings.Default.WebServiceLogDir + "\\" + serviceName + "_requesttoload.xml";

            var mySerializer = new System.Xml.Serialization.XmlSerializer(typeof (PersonSelvangivelseOpret_IType));
            // To write to a file, create a StreamWriter object.
            System.IO.TextWriter myWriter = new System.IO.StreamWriter(path);
            mySerializer.Serialize(myWriter, _request);
            myWriter.Close();
        }


        /// <summary>
        /// Sends _request and interprets the answer. The result is stored in Error, ResultMsg, Pdf
        /// and the parameter object's authorisation expiry date, not returned. FaultException and
        /// MessageSecurityException are caught; any other exception goes to the caller.
        /// </summary>
        public void Indberet(RenmeLiaParamObject renmeLiaParamObject)
        {
            var path = renmeLiaParamObject.PdfPath;
            var xmlTestFile = renmeLiaParamObject.XmlTestFile;

            PersonSelvangivelseOpret_OType response = null;

            Log.Info("RenmeLiaClient.Indberet(path: " + path + ")");

            // An empty PDF path falls back to the log folder of this run.
            if (path == "")
            {
                path = Settings.Default.WebServiceLogDir;
                Log.Info("Path sat til: " + path + ")");
            }

            ResultMsg = "";
            try
            {
                // A test file that is named but does not exist is silently ignored and the built
                // request is sent instead.
                if (xmlTestFile != string.Empty)
                {
                    if (File.Exists(xmlTestFile))
                    {
                        LoadOldXmlRequest(xmlTestFile);
                    }
                }

                // The request is logged to disk before sending, so a failed call still leaves its
                // request on disk.
                SerializeRequest();

                // The gateway certificate must be on the proxy before the call.
                SetCertificate(false);

                // A single synchronous call; the channel is closed right after, so this instance
                // cannot send again.
                response = client.getPersonSelvangivelseOpret(_request);
                client.Close();

                if (response == null)
                {
                    Log.Error("no response on request to Skat");
                    return;
                }

                // Answer entries are checked by type: FejlStrukturType counts as an error and
                // AdvisStrukturType as a warning, and both set Error and add a line to ResultMsg.
                if (response.HovedOplysningerSvar != null)
                {
                    if (response.HovedOplysningerSvar.SvarStruktur != null)
                    {
                        var svarliste = response.HovedOplysningerSvar.SvarStruktur;
                        if (svarliste.Count() > 0)
                        {
                            // The SKAT heading is added once when the answer list has at least one
                            // entry, even if none of them is an error or warning.
                            ResultMsg += StrErrorFraSkat;
                        }

                        foreach (object svar in svarliste)
                        {
                            var fejlSvar = svar as FejlStrukturType;
                            if (fejlSvar != null)
                            {
                                Error = true;
                                // The error text is HTML-decoded, so an entity such as "&amp;" is
                                // shown as "&".
                                var fejl = string.Format("Fejl: {0} - {1}\n",
                                    fejlSvar.FejlIdentifikator,
                                    System.Net.WebUtility.HtmlDecode(fejlSvar.FejlTekst));
                                Mess.DebugShow(fejl);
                                Log.Error(fejl);
                                ResultMsg += fejl + Environment.NewLine;
                            }

                            var advar = svar as AdvisStrukturType;
                            if (advar != null)
                            {
                                Error = true;
                                string msg = "Advarsel: " + advar.AdvisIdentifikator + " - " + advar.AdvisTekst + "\n";
                                Mess.DebugShow(msg);
                                Log.Warn(msg);
                                ResultMsg += msg + Environment.NewLine;
                            }
                        }
                    }
                }

                // These error-identification details only go to the log; they do not change Error
                // or ResultMsg.
                if (response.FejlIdentifikation != null)
                {
                    Log.Error(string.Format("RenmeLiaClient.Indberet, FejlIdentifikation: " + response.FejlIdentifikation));
                }

                if (response.FejlIdentifikation != null && response.FejlIdentifikation.PersonCivilRegistrationIdentifier != null)
                {
                    Log.Error(string.Format("RenmeLiaClient.Indberet, PersonCivilRegistrationIdentifier: " + response.FejlIdentifikation.PersonCivilRegistrationIdentifier));
                }

                var aarsopgoerelseListe = response.AarsopgoerelseListe;
                if (aarsopgoerelseListe == null)
                {
                    Log.Warn("renmelia.Client.response.AarsopgoerelseListe = null");
                    return;
                }

                // Only the first yearly statement is used; an empty list would throw
                // IndexOutOfRangeException, which is not among the caught exceptions.
                var aarsopgoerelse = aarsopgoerelseListe[0];

                if (aarsopgoerelse == null)
                {
                    return;
                }

                var data = aarsopgoerelse.OpgoerelseFilIndholdData;

                if (data == null)
                {
                    return;
                }

                // The expiry date is passed back through the parameter object and also written
                // into ResultMsg as yyyy-MM-dd.
                var udloeber = aarsopgoerelse.IndberetterautorisationUdloebDato;
                renmeLiaParamObject.IndberetterautorisationUdloebDato = udloeber;
                // The file is named after the CPR number in the request and the local time of
                // writing.
                Pdf = WritePdf(_request.Angiver.PersonCivilRegistrationIdentifier, _request.HovedOplysninger.TransaktionTid, data, path);

                // WritePdf returns an empty string on failure, which selects the could-not-save
                // line.
                var pdfLinje = Pdf != "" ? string.Format("Pdf med årsopgørelsen er nu dannet ({0}).", Pdf) : "Pdf med årsopgørelsen kunne ikke gemmes.";
                var s = string.Format("{0}{1}{2}Autorisation til indberetning udløber (år-måned-dato) : {3:yyyy-MM-dd}",
                    ResultMsg,
                    pdfLinje,
                    Environment.NewLine,
                    udloeber);
                ResultMsg = s;
            }
            catch (FaultException ex)
            {
                // Server faults are logged in detail through printFaultException and reported in
                // ResultMsg with SKAT's message.
                Log.Error("Indberet, FaultException: " + ex);
                Error = true;
                ResultMsg += "Der opstod en fejl i indberetningen. Nedenstående besked er sendt fra SKAT.\n\n" + "Fejl: " + ex.Message + Environment.NewLine+Environment.NewLine;
                Log.Error("Der er problemer med at PersonSelvangivelseOpret_OType.Indberet (FaultException).  Error: " + ex.Message);
                printFaultException(ex);
                // response is only assigned when the service call returned, so this branch runs
                // only when the fault came from a later step.
                if (response != null)
                {
                    ResultMsg += "Response: " + response.HovedOplysningerSvar.SvarStruktur;
                    Mess.DebugShow(response.HovedOplysningerSvar.SvarStruktur.ToString());
                    Log.Error("response != null");
                    Log.Error(response.HovedOplysningerSvar.SvarStruktur.ToString());
                }
            }
            catch (System.ServiceModel.Security.MessageSecurityException ex)
            {
                Log.Error("Indberet, MessageSecurityException: " + ex);
                Error = true;
                printError(ex);
                // A security failure may wrap a SOAP fault; its code, message and reason are
                // logged when present.
                var fex = ex.InnerException as FaultException;
                if (fex != null)
                {
                    printFaultException(fex);
                }
            }
        }

        /// <summary>
        /// Writes code, message and reason of a SOAP fault to the error log; nothing is shown to
        /// the user here.
        /// </summary>
        private void printFaultException(FaultException e)
        {
            Log.Error("Indberet, printFaultException SOAPFault->");
            Log.Error(string.Format("Indberet, printFaultException Code: {0}", e.Code));
            Log.Error(string.Format("Indberet, printFaultException Message: {0}", e.Message));
            Log.Error(string.Format("Indberet, printFaultException Reason: {0}", e.Reason));
        }

        private void printError(Exception e)
        {
        }

        /// <summary>
        /// Writes the PDF bytes to path\Aarsopgoerelse_cpr_yyyyMMddHHmmss.pdf and returns the full
        /// path, or an empty string if writing fails. The time parameter is only logged.
        /// </summary>
        private string WritePdf(string cpr, DateTime time, byte[] data, string path)
        {
            Log.Info("RenmeLiaClient.WritePdf (cpr: " + cpr + ", path: " + path + ")");
            Log.Info(string.Format("request.HovedOplysninger.TransaktionTid: {0}", time));
            // The timestamp comes from the local clock at writing, not from the transaction time,
            // so two writes in different seconds never overwrite each other.
            var filePath = path + "\\Aarsopgoerelse_" + cpr + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";
            try
            {
                // Creates the folder first so the first PDF of a run does not fail on a missing
                // directory.
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                fileStream.Write(data, 0, data.Length);
                fileStream.Close();
            }
            catch (Exception exception)
            {
                var ex = string.Format("Unable to save pdf file: {0}\nException: {1}", filePath, exception);
                // Any exception while writing is logged and turned into an empty path, so Indberet
                // can report the failure without throwing.
                filePath = "";
                Log.Error(string.Format("RenmeLiaClient.WritePdf, Exception: " + ex));
            }
            return filePath;
        }

        private void ShowResult(PersonSelvangivelseOpret_OTypeAarsopgoerelseAarsopgoerelseData aarsopgoerelse, string resultMsg)
        {
            if (aarsopgoerelse.PersonligIndkomstStruktur != null)
            {
                var pi = aarsopgoerelse.PersonligIndkomstStruktur;
                if (pi.PersonligIndkomstLoenIndkomstEfterAMBeloebSpecified)
                {
                    Log.Info(string.Format("Personlig indkomst: {0}", pi.PersonligIndkomstLoenIndkomstEfterAMBeloebSpecified));
                    resultMsg += string.Format("Personlig indkomst (efter AM): {0}", pi.PersonligIndkomstLoenIndkomstEfterAMBeloebSpecified);
                }
            }
        }
    }
}
