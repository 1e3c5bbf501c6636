/*
 * Builds a personal tax return creation request from a SkatKundeModel and sends it through a WCF
 * SOAP client for the PersonSelvangivelseOpret operation. The constructor sets up the generated
 * service client with the caller's certificate, an endpoint and service certificate chosen by
 * environment, and a logging endpoint behavior. CreateSelvangivelse must run first. It stores the
 * date format, points Settings.Default.WebServiceLogDir at a per-run folder and fills _request
 * through the Create helpers. Each helper copies the reportable fields of one part of the model
 * into a BeloebFelter collection, removes the fields it maps onto typed request members, and turns
 * the rest into generic amount fields or warnings. Indberet then sends _request once, closes the
 * client, gathers errors and advisories into ResultMsg and Error, and writes the returned annual
 * statement PDF to disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using dk.rallara.renmelia.Model;
using dk.rallara.renmelia.Model.Felter;
using dk.rallara.renmelia.Model.Skemaer;
using dk.rallara.renmelia.PersonSelvangivelseOpret;
using dk.rallara.renmelia.Properties;
using log4net;

namespace dk.rallara.renmelia.Client
{
    /// <summary>
    /// Holds one request and one response at a time. The private fields below carry state from
    /// CreateSelvangivelse to Indberet, and callers read the outcome through the public Pdf, Error
    /// and ResultMsg fields after Indberet returns.
    /// </summary>
    class RenmeLiaClient : SKATClient
    {
        /// <summary>
        /// Header text put in front of the messages shown to the user. Indberet adds it once when
        /// the reply carries any response entries, and again inside the text it builds for a
        /// FaultException.
        /// </summary>
        private const string StrErrorFraSkat = "Nedenstående besked er sendt fra SKAT.\n\n";
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Format string passed to every RemoveDateTime call. Only CreateSelvangivelse sets it, so
        /// the date-reading helpers depend on that call having stored it first.
        /// </summary>
        private String _dateFormat;
        /// <summary>
        /// Path of the annual statement PDF written by Indberet. It is an empty string when no PDF
        /// came back or saving it failed.
        /// </summary>
        public String Pdf = "";
        /// <summary>
        /// Generated WCF proxy created in the constructor. Indberet closes it right after its
        /// single service call, so one instance sends at most one request.
        /// </summary>
        private PersonSelvangivelseOpretServicePortTypeClient client;
        // false means no error occurred in the AssessmentSchedule.
        public Boolean Error = false;
        /// <summary>
        /// Request under construction. CreateSelvangivelse replaces it with a fresh instance;
        /// Indberet sends it and also reads its Angiver CPR and transaction time when naming the
        /// PDF.
        /// </summary>
        private PersonSelvangivelseOpret_IType _request;
        /// <summary>
        /// Last reply from the service and the value Indberet returns. It stays null until a call
        /// completes.
        /// </summary>
        private PersonSelvangivelseOpret_OType _response;
        /// <summary>
        /// Text collected for the user: error and advisory lines from the service, PDF status, or
        /// exception messages. Indberet clears it at the start of each call.
        /// </summary>
        public String ResultMsg = "";

        /// <summary>
        /// Wires up the proxy. The binding and endpoint address come from the inherited helpers,
        /// selected by prod. The caller's certificate identifies the client. Because server
        /// certificate validation is switched off below, the service certificate is supplied
        /// explicitly for the chosen environment.
        /// </summary>
        public RenmeLiaClient(X509Certificate2 certificate, Boolean prod)
            : base(certificate, prod)
        {
            Log.Info(string.Format("RenmeLiaClient.RenmeLiaClient (prod: {0})", prod));
            client = new PersonSelvangivelseOpretServicePortTypeClient(CreateCustomBinding(), GetEndpointAddress(prod));
            client.ClientCredentials.ClientCertificate.Certificate = certificate;
            // Override wildcard certificate validation
            client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.None;
            // prod picks the production or test service certificate, matching the endpoint that
            // GetEndpointAddress(prod) selected above, so both must agree on the same environment.
            if (prod)
            {
                client.ClientCredentials.ServiceCertificate.DefaultCertificate = GetProdCert();
            }
            else
            {
                client.ClientCredentials.ServiceCertificate.DefaultCertificate = GetTestCert();
            }

            // The behavior is added after all credentials are set and before any call is made. Its
            // LogName identifies this operation to the behavior.
            MyEndpointBehavior myEndpointBehaviour = new MyEndpointBehavior();
            myEndpointBehaviour.LogName = "PersonSelvangivelseOpret";
            client.Endpoint.Behaviors.Add(myEndpointBehaviour);
        }

        /// <summary>
        /// Assembles the complete request in _request but does not send it; Indberet must be called
        /// afterwards. The header, taxpayer, reporter and year are set directly, and each section
        /// list comes from its own helper. A helper that finds nothing for its section returns
        /// null, which leaves that member out of the request. dateFormat must match the text of
        /// every date field in the model, because all date parsing goes through it.
        /// </summary>
        public void CreateSelvangivelse(
            String cvrse,
            Boolean cvr_seInCall,
            String cpr,
            SkatKundeModel model,
            DateTime appStarted,
            String logPath, 
            string dateFormat)
        {

            Log.Info("CreateSelvangivelse (RenmeLiaClient.cs)");
            // Log folder is logPath\cpr\FromApp\appStarted formatted as yyyyMMdd-HHmmss, so each
            // run of the application for a person gets its own folder. For example, logPath
            // "C:\log" with FromApp "X" gives C:\log\<cpr>\X\<timestamp>.
            string wsLogDir = logPath + '\\' + 
                    cpr + '\\' +
                    Settings.Default.FromApp +
                    '\\' + appStarted.ToString("yyyyMMdd-HHmmss");

            // Stored in the application settings so that other code reading WebServiceLogDir, and
            // Indberet when given an empty path, uses this same folder.
            Settings.Default.WebServiceLogDir = wsLogDir;
            Log.Info("WebServiceLogDir: " + wsLogDir);

            // Set before any helper runs, because the service-deduction, maintenance and property
            // helpers read dates with it.
            _dateFormat = dateFormat;
            _request = new PersonSelvangivelseOpret_IType();

            // Every call makes a new header with its own transaction id and time, so rebuilding
            // the request never reuses an earlier id.
            _request.HovedOplysninger = CreateHovedOplysninger();

            Log.Info("Angiver: " + model.Cpr);
            _request.Angiver = CreateAngiver(model);
            Log.Info("Indberetter: " + cvrse);
            _request.Indberetter = CreateIndberetter(cvrse);
            Log.Info("AarIdentifikator: " + model.Aar);
            _request.AarIdentifikator = model.Aar;
            // The section helpers do not depend on each other. Each filters the model's fields
            // into a new array before wrapping it, so a field removed in one helper is still
            // visible to the others.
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
        /// Request header made of a new GUID string as transaction id and the current UTC time.
        /// </summary>
        private HovedOplysningerType CreateHovedOplysninger()
        {
            Log.Info("RenmeLiaClient.CreateHovedOplysninger");
            HovedOplysningerType hovedOplysninger = new HovedOplysningerType();
            // Guid.NewGuid gives each built request its own transaction id, and the id is logged
            // so a submission can be matched to the service's logs.
            hovedOplysninger.TransaktionIdentifikator = Guid.NewGuid().ToString();
            Log.Info("TransaktionIdentifikator: " + hovedOplysninger.TransaktionIdentifikator);
            
            hovedOplysninger.TransaktionTid = DateTime.UtcNow;
            // The generated type emits TransaktionTid only when its Specified companion is true.
            // This is the usual XmlSerializer pattern for optional value-type elements, and the
            // same pairing recurs throughout this class.
            hovedOplysninger.TransaktionTidSpecified = true;
            Log.Info("TransaktionTid: " + hovedOplysninger.TransaktionTid);
            return hovedOplysninger;
        }

        /// <summary>
        /// The declaring taxpayer is identified only by the model's CPR number, which Indberet
        /// later reuses in the PDF file name.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeAngiver CreateAngiver(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateAngiver");
            var angiver = new PersonSelvangivelseOpret_ITypeAngiver
                              {
                                  PersonCivilRegistrationIdentifier = model.Cpr
                              };
            return angiver;
        }

        /// <summary>
        /// Reporter is identified by an SE number taken from cvrse.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeIndberetter CreateIndberetter(string cvr)
        {
            var indberetter = new PersonSelvangivelseOpret_ITypeIndberetter();
            // All spaces are removed, so "12 34 56 78" becomes "12345678". A null cvrse throws
            // here.
            cvr = cvr.Replace(" ", string.Empty);
            indberetter.VirksomhedSENummerIdentifikator = cvr;
            return indberetter;
        }

        /// <summary>
        /// Builds the main return section from the fields flagged Indberet. Fields that map to
        /// typed indicators or codes are removed as they are read, and whatever remains afterwards
        /// is sent as numbered amount fields. A field must therefore be removed here if it should
        /// not also appear in BeloebsfeltListe. Returns null when no field is flagged.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeSelvangivelse CreateSelvangivelse(SkatKundeModel model)
        {
            Log.Info("CreateSelvangivelse - START");
            // Only fields whose Indberet flag is set take part; unflagged fields are neither
            // mapped nor sent.
            var felterToIndberet = model.Skatteyder.Selvangivelse.BeloebFelter.Where(felt => felt.Indberet).ToArray();
            PersonSelvangivelseOpret_ITypeSelvangivelse selvangivelse = null;
            BeloebFelter beloebFelter = new BeloebFelter(felterToIndberet);
            // With nothing to report the section stays null and is left out of the request
            // entirely.
            if (beloebFelter.Count() == 0)
            {
                Log.Info("Ingen CreateSelvangivelses oplysninger at indberette");
            }else{
                selvangivelse = new PersonSelvangivelseOpret_ITypeSelvangivelse();

                // These three fields are dropped before anything else, so they are neither mapped
                // nor sent as amounts.
                beloebFelter.Remove("2119");
                beloebFelter.Remove("2120");
                beloebFelter.Remove("2121");

                // Disse felter byttes ud med at "PersonSelvangivelseBeskatningsordningKode" sendes med under "SelvangivelseStruktur"
                // Så den her metode skal ikke bruges til disse felter:
                // 460 PersonSelvangivelseVirksomhedOphoerIndikatorSpecified
                // 411 PersonSelvangivelseVirksomhedOphoerTidligereIndikatorSpecified
                // 485 PersonSelvangivelseRevisorindberetningIndikatorSpecified
                // 131 PersonSelvangivelseHelaarsbeskatningBeslutningIndikatorSpecified
                beloebFelter.Remove("460");
                beloebFelter.Remove("411");
                beloebFelter.Remove("485");
                beloebFelter.Remove("131");

                // Field 134 holds a year. Any positive value marks both cessation indicators as
                // specified. A value equal to model.Aar sets the this-year indicator, and a
                // smaller one sets the earlier-years indicator. A value above model.Aar leaves
                // both at their default false while still specified. Zero or a negative result
                // from RemoveInt clears both Specified flags.
                int feltCase_134 = beloebFelter.RemoveInt("134");
                if (feltCase_134 > 0)
                {
                    selvangivelse.PersonSelvangivelseVirksomhedOphoerIndikatorSpecified = true;
                    selvangivelse.PersonSelvangivelseVirksomhedOphoerTidligereIndikatorSpecified = true;
                    if (feltCase_134 == Convert.ToInt16(model.Aar))
                    {
                        // 134: Dette år
                        selvangivelse.PersonSelvangivelseVirksomhedOphoerIndikator = true;
                        selvangivelse.PersonSelvangivelseVirksomhedOphoerTidligereIndikator = false;
                    }else if (feltCase_134 < Convert.ToInt16(model.Aar))
                    {
                        // 134: Tidligere år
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

                // Contains must be evaluated before RemoveBool. After the removal the field could
                // no longer be found, and the Specified flag would come out false. Fields 722,
                // Skift, 129 and 130 below follow the same check-then-remove order.
                selvangivelse.PersonSelvangivelseHenstandsbegaeringIndikatorSpecified = beloebFelter.Contains("155");
                if (selvangivelse.PersonSelvangivelseHenstandsbegaeringIndikatorSpecified)
                {
                    selvangivelse.PersonSelvangivelseHenstandsbegaeringIndikator = beloebFelter.RemoveBool("155", Const.StrJa);
                    Log.Info("155 PersonSelvangivelseHenstandsbegaeringIndikator: " + selvangivelse.PersonSelvangivelseHenstandsbegaeringIndikator);
                }

                // Field 184 is read as an integer and converted to text. Only the codes "1" and
                // "4" go into the request. Any other value, including a missing one, leaves the
                // code unset, although the field is still removed.
                String feltCase_184 = Convert.ToString(beloebFelter.RemoveInt("184"));
                if (feltCase_184 == "1" || feltCase_184 == "4")
                {
                    selvangivelse.PersonSelvangivelseBeskatningsordningKode = feltCase_184;
                    Log.Info("184 PersonSelvangivelseBeskatningsordningKode: " + selvangivelse.PersonSelvangivelseBeskatningsordningKode);
                }

                selvangivelse.PersonSelvangivelseFradragHelaarsomregningIndikatorSpecified = beloebFelter.Contains("722");
                if (selvangivelse.PersonSelvangivelseFradragHelaarsomregningIndikatorSpecified)
                {
                    // Unlike the neighbouring indicators, this one is read with RemoveBool against
                    // the literal "9" rather than Const.StrJa.
                    selvangivelse.PersonSelvangivelseFradragHelaarsomregningIndikator = beloebFelter.RemoveBool("722", "9");
                    Log.Info("722 PersonSelvangivelseFradragHelaarsomregningIndikator: " + selvangivelse.PersonSelvangivelseFradragHelaarsomregningIndikator);
                }

                // The revisor indicator is taken from a field keyed "Skift" rather than a number;
                // field 485 itself was already removed above.
                selvangivelse.PersonSelvangivelseRevisorindberetningIndikatorSpecified = beloebFelter.Contains("Skift");
                if (selvangivelse.PersonSelvangivelseRevisorindberetningIndikatorSpecified)
                {
                    selvangivelse.PersonSelvangivelseRevisorindberetningIndikator = beloebFelter.RemoveBool("Skift", Const.StrJa);
                    Log.Info("Skift PersonSelvangivelseRevisorindberetningIndikator: " + selvangivelse.PersonSelvangivelseRevisorindberetningIndikator);
                }

                selvangivelse.PersonSelvangivelseEjendomsoplysningAcceptIndikatorSpecified = beloebFelter.Contains("129");
                if (selvangivelse.PersonSelvangivelseEjendomsoplysningAcceptIndikatorSpecified)
                {
                    selvangivelse.PersonSelvangivelseEjendomsoplysningAcceptIndikator = beloebFelter.RemoveBool("129", Const.StrJa);
                    Log.Info("129 PersonSelvangivelseEjendomsoplysningAcceptIndikator: " + selvangivelse.PersonSelvangivelseEjendomsoplysningAcceptIndikator);
                }

                selvangivelse.PersonSelvangivelseEjendomsoplysningSupplementIndikatorSpecified = beloebFelter.Contains("130");
                if (selvangivelse.PersonSelvangivelseEjendomsoplysningSupplementIndikatorSpecified)
                {
                    selvangivelse.PersonSelvangivelseEjendomsoplysningSupplementIndikator = beloebFelter.RemoveBool("130", Const.StrJa);
                    Log.Info("130 PersonSelvangivelseEjendomsoplysningSupplementIndikator: " + selvangivelse.PersonSelvangivelseEjendomsoplysningSupplementIndikator);
                }

                // Whatever is left after the removals becomes amount fields. blankettePerson
                // records whether at least one amount was created, so a collection that is
                // entirely skipped or unparsable produces no amount list.
                bool blankettePerson = false;
                // The array has one slot per remaining field and is filled by position. A slot
                // whose value fails to parse, or that belongs to one of the skipped 485 fields,
                // stays null.
                var blankettePersonArray = new PersonSelvangivelseOpret_ITypeSelvangivelseBeloebsfelt[beloebFelter.Count()];
                for (int i = 0; i < beloebFelter.Count(); i++)
                {
                    decimal number;
                    // decimal.TryParse without a culture argument uses the current culture, so the
                    // accepted decimal and thousands separators follow the machine's regional
                    // settings.
                    if (decimal.TryParse(beloebFelter.Get(i).Rettet, out number))
                    {
                        if (beloebFelter.Get(i).FeltNummer == "485stu" || beloebFelter.Get(i).FeltNummer == "485stp" || beloebFelter.Get(i).FeltNummer == "485to")
                        {
                            // WebSvc validerer ikke disse felter korrekt, electronic sendes ikke og manuel indberetning er lav for disse felter.
                            // Skip dem!
                        }
                        else
                        {
                            // The amount element carries the field number as it stands, so any
                            // field not removed above is sent under its own number.
                            blankettePersonArray[i] = CreateSelvangivelseBeloebsfelt(beloebFelter.Get(i).FeltNummer, number);
                            if (!blankettePerson)
                            {
                                blankettePerson = true;
                            }
                            Log.Info("CreateSelvangivelseBeloebsfelt: " + i + " - " + beloebFelter.Get(i).FeltNummer + " - " + Convert.ToDecimal(beloebFelter.Get(i).Rettet));
                        }

                    }
                    else
                    {
                        // Values that do not parse are only logged. No exception is thrown and
                        // that slot stays empty.
                        Log.Warn("Ikke forventet tal: " + i + " - " + beloebFelter.Get(i).FeltNummer + ": " + beloebFelter.Get(i).Rettet);
                    }
                }
                // BeloebsfeltListe is attached only when at least one amount was created;
                // otherwise the section carries just the indicators set above.
                if (blankettePerson)
                {
                    selvangivelse.BeloebsfeltListe = blankettePersonArray;
                }
            }
            Log.Info("CreateSelvangivelse - SLUT");
            return selvangivelse;
        }

        /// <summary>
        /// Pairs a field number with its amount in the main section's element type. The accounting
        /// and property sections have their own factories because their generated element types
        /// differ.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeSelvangivelseBeloebsfelt CreateSelvangivelseBeloebsfelt(string feltNummer, decimal beloeb)
        {
            Log.Info(String.Format("CreateSelvangivelseBeloebsfelt \tFelt: {0} \tBeløb: {1} ", feltNummer, beloeb));
            return new PersonSelvangivelseOpret_ITypeSelvangivelseBeloebsfelt
            {
                BlanketFeltNummerIdentifikator = feltNummer,
                SelvangivelseFeltIndholdBeloeb = beloeb
            };
        }

        /// <summary>
        /// Builds one accounting entry per business in model.Skatteyder.Virksomheder that has
        /// fields to report. Returns null when no business has any. The array length comes from
        /// CountFelterToIndberet, and idx_virk advances only for businesses whose filtered
        /// collection is non-empty. The typed fields 602 to 697 are removed first, and the rest of
        /// each business's fields become amount entries.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeRegnskabAngivelse[] CreateRegnskabAngivelser(SkatKundeModel model)
        {
            Log.Info("CreateRegnskabAngivelser (virksomhed) - START");
            IEnumerable<Virksomhed> virksomheder = model.Skatteyder.Virksomheder;
            // num counts businesses with reportable fields and fixes the array length before any
            // entry is built.
            int num = virksomheder.Where(feltlist => feltlist.CountFelterToIndberet() > 0).Count();
            bool flag = false;
            PersonSelvangivelseOpret_ITypeRegnskabAngivelse[] PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray = null;
            if (num > 0)
            {
                PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray = new PersonSelvangivelseOpret_ITypeRegnskabAngivelse[num];
                int idx_virk = 0;
                PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt[] blankettePerson = null;
                foreach (Virksomhed vl in model.Skatteyder.Virksomheder)
                {
                    if (blankettePerson != null)
                    {
                        blankettePerson = null;
                    }
                    // Each business gets its own collection holding only its Indberet-flagged
                    // fields, so removals never cross from one business to the next.
                    BeloebFelter beloebFelter = new BeloebFelter(vl.BeloebFelter.Where(felt => felt.Indberet).ToArray());
                    if (beloebFelter.Count() == 0)
                    {
                        Log.Info("Ingen RegnskabAngivelser at indberette");
                    }else{
                        Log.Info("VIRKSOMHEDSINDEX: " + (idx_virk + 1));
                        PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk] = new PersonSelvangivelseOpret_ITypeRegnskabAngivelse();
                        // Field 602 supplies the identifier. Its spaces are stripped in place,
                        // which also changes the BeloebFelt instance held by the model.
                        BeloebFelt feltToIndberet = beloebFelter.Remove("602");
                        if (feltToIndberet != null)
                        {
                            feltToIndberet.Rettet = feltToIndberet.Rettet.Replace(" ", string.Empty);
                            // Exactly ten characters after stripping is sent as a CPR number, and
                            // any other length as an SE number. For example, "1234 5678" becomes
                            // "12345678", eight characters, and goes out as an SE number.
                            if (feltToIndberet.Rettet.Length == 10)
                            {
                                // CPR
                                PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].Identifikator = new PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator();
                                PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].Identifikator.ItemElementName = ItemChoiceType.PersonCivilRegistrationIdentifier;
                                PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].Identifikator.Item = feltToIndberet.Rettet;
                                Log.Info("602 (cpr): " + PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].Identifikator.Item);
                            }
                            else
                            {
                                // CVR
                                PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].Identifikator = new PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator();
                                PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].Identifikator.ItemElementName = ItemChoiceType.VirksomhedSENummerIdentifikator;
                                PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].Identifikator.Item = feltToIndberet.Rettet;
                                Log.Info("602 (senr): " + PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].Identifikator.Item);
                            }
                        }

                        // Field 603 is read as text. The indicator is true for either Const.StrJa
                        // or Const.StrNej, while its Specified flag is true only for Const.StrJa.
                        // As a result, the element is emitted only in the Const.StrJa case.
                        if (beloebFelter.Contains("603"))
                        {
                            string indikator = beloebFelter.RemoveString("603");
                            PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].RegnskabAngivelseOplysningsfritagelseIndikator =
                                (indikator == Const.StrJa || indikator == Const.StrNej);
                            Log.Info("603 RegnskabAngivelseOplysningsfritagelseIndikator: " +
                                     PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                         RegnskabAngivelseOplysningsfritagelseIndikator);
                            PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                    RegnskabAngivelseOplysningsfritagelseIndikatorSpecified = (indikator == Const.StrJa);
                            Log.Info("604 RegnskabAngivelseOplysningsfritagelseIndikatorSpecified: " +
                                     PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                         RegnskabAngivelseOplysningsfritagelseIndikatorSpecified);

                            if (PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                    RegnskabAngivelseOplysningsfritagelseIndikatorSpecified)
                            {
                                // Field 604 is consumed only when 603 was Const.StrJa, and its
                                // integer value becomes the reason code as text. In every other
                                // case 604 stays in the collection and is later sent as an amount
                                // field if it parses.
                                int indikatorNr = beloebFelter.RemoveInt("604");
                                PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                    RegnskabAngivelseOplysningsfritagelseAarsagKode = Convert.ToString(indikatorNr);

                                Log.Info("604 RegnskabAngivelseOplysningsfritagelseIndikatorSpecified: " +
                                         PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                    RegnskabAngivelseOplysningsfritagelseIndikatorSpecified);
                            }
                        }

                        // Field 607 is always removed. The assistance indicator is true only when
                        // the field equals Const.StrJa; any other or missing value gives false.
                        string revBistandIndikator = beloebFelter.RemoveString("607");
                        PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].RegnskabAngivelseRevisorbistandIndikator = (revBistandIndikator == Const.StrJa);
                        Log.Info("607 RegnskabAngivelseRevisorbistandIndikator: " + PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].RegnskabAngivelseRevisorbistandIndikator
                                         + " (" + revBistandIndikator + ")");

                        if (PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].RegnskabAngivelseRevisorbistandIndikator)
                        {
                            // Field 608 is read only when 607 was Const.StrJa.
                            // ApFun.ValueSpecifid, given the value and the constants -1 and 0,
                            // decides whether the indicator counts as specified, and only then is
                            // 608 sent as the assistance type code.
                            int indikatorNr = beloebFelter.RemoveInt("608");
                            PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                RegnskabAngivelseRevisorbistandIndikatorSpecified = ApFun.ValueSpecifid(indikatorNr, -1, 0);
                            Log.Info("608 RegnskabAngivelseRevisorbistandIndikatorSpecified: " +
                                     PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                         RegnskabAngivelseRevisorbistandIndikatorSpecified);

                            if (PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                    RegnskabAngivelseRevisorbistandIndikatorSpecified)
                            {
                                PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                    RegnskabAngivelseRevisorbistandArtKode = Convert.ToString(indikatorNr);
                                Log.Info("608 RegnskabAngivelseRevisorbistandArtKode: " +
                                         PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                         RegnskabAngivelseRevisorbistandArtKode);
                            }
                        }

                        if (beloebFelter.Contains("609"))
                        {
                            // Field 609, when present, is copied as a text code taken from its
                            // integer value.
                            PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].RegnskabAngivelseRevisorerklaeringKode = Convert.ToString(beloebFelter.RemoveInt("609"));
                            Log.Info("609 RegnskabAngivelseRevisorerklaeringKode: " +
                                     PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].RegnskabAngivelseRevisorerklaeringKode);
                        }

                        // Field 612 is always removed. A result of -1 from RemoveInt is treated as
                        // no value; any other number becomes the reservation code.
                        int revisorforbeholdNr = beloebFelter.RemoveInt("612");
                        if (revisorforbeholdNr != -1)
                        {
                            PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                RegnskabAngivelseRevisorforbeholdKode = Convert.ToString(revisorforbeholdNr);
                            Log.Info("612 RegnskabAngivelseRevisorforbeholdKode: " +
                                     PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].RegnskabAngivelseRevisorforbeholdKode);
                        }

                        // Field 677 is removed only when present. As with 612, a -1 result is not
                        // sent.
                        if (beloebFelter.Contains("677"))
                        {
                            int indikatorNr = beloebFelter.RemoveInt("677");
                            if (indikatorNr != -1)
                            {
                                PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                    RegnskabAngivelsePrivateAndeleArtKode = Convert.ToString(indikatorNr);
                                Log.Info("677 RegnskabAngivelsePrivateAndeleArtKode: " +
                                         PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                    RegnskabAngivelsePrivateAndeleArtKode);
                            }
                        }
                        // Field 697 yields a specified indicator for either Const.StrJa or
                        // Const.StrNej, with the value true only for Const.StrJa. Any other text
                        // leaves the element out.
                        string gtgld = beloebFelter.RemoveString("697");
                        PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].RegnskabAngivelseGaeldseftergivelseIndikatorSpecified = (gtgld == Const.StrJa || gtgld == Const.StrNej);
                        Log.Info("697 RegnskabAngivelseGaeldseftergivelseIndikatorSpecified: " +
                                 PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                 RegnskabAngivelseGaeldseftergivelseIndikatorSpecified + " (" + gtgld + ")");

                        if (PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                            RegnskabAngivelseGaeldseftergivelseIndikatorSpecified)
                        {
                            PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                RegnskabAngivelseGaeldseftergivelseIndikator = (gtgld == Const.StrJa);
                            Log.Info("697 RegnskabAngivelseGaeldseftergivelseIndikator: " +
                                     PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].
                                     RegnskabAngivelseGaeldseftergivelseIndikator);
                        }

                        // Remaining fields become amount entries by position. Empty values are
                        // skipped silently and unparsable ones are logged; either way their slot
                        // is left null.
                        flag = false;
                        blankettePerson = new PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt[beloebFelter.Count()];
                        for (int idx_felt = 0; idx_felt < beloebFelter.Count(); idx_felt++)
                        {
                            // An empty value is skipped before parsing, so it produces no warning,
                            // unlike text that fails to parse.
                            if (beloebFelter.Get(idx_felt).Rettet != "")
                            {
                                decimal number;
                                if (decimal.TryParse(beloebFelter.Get(idx_felt).Rettet, out number))
                                {
                                    blankettePerson[idx_felt] = CreateRegnskabAngivelseBeloebsfelt(beloebFelter.Get(idx_felt).FeltNummer, number);
                                    if (!flag)
                                    {
                                        flag = true;
                                    }
                                    Log.Info("CreateRegnskabAngivelseBeloebsfelt: " + idx_felt + " - " + beloebFelter.Get(idx_felt).FeltNummer + " - " + Convert.ToDecimal(beloebFelter.Get(idx_felt).Rettet));
                                }
                                else
                                {
                                    Log.Warn("Ikke forventet tal: " + idx_felt + " - " + beloebFelter.Get(idx_felt).FeltNummer + ": " + beloebFelter.Get(idx_felt).Rettet);
                                }
                            }
                        }
                        if (blankettePerson != null)
                        {
                            PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray[idx_virk].BeloebsfeltListe = blankettePerson;
                        }
                        // idx_virk moves on only after a business was filled, so the next
                        // reportable business takes the next slot.
                        idx_virk++;
                    }
                }
                Log.Info("CreateRegnskabAngivelser (virksomhed) - SLUT");
            }
            return PersonSelvangivelseOpret_ITypeRegnskabAngivelseArray;
        }

        /// <summary>
        /// Every field a helper maps is removed from its collection, so whatever is still present
        /// here did not make it into the request. Each such field is logged as a warning with its
        /// number and value. An empty collection logs nothing.
        /// </summary>
        private void LogIkkeIndberettedebelob(BeloebFelter beloebFelter)
        {
            if (beloebFelter.Count() > 0)
            {
                // Logging af andre beløbsfelter som ikke bruges (aka resten som der ikke er blevet kaldt Remove på):
                for (int i = 0; i < beloebFelter.Count(); i++)
                {
                    BeloebFelt feltie = beloebFelter.Get(i);
                    Log.Warn("Beløbsfelt ikke brugt i wdsl kald: " + feltie.FeltNummer + " " + feltie.Rettet);
                }
            }
        }

        /// <summary>
        /// Builds one service-deduction entry per Servicefradrag in the model that has fields to
        /// report, and returns null when none does. Each entry gets a dwelling type with a seller
        /// identification, then the amount, payment date and work-type code. Fields that are not
        /// consumed are logged afterwards.
        /// </summary>
        private ServiceFradragAngivelseStrukturType[] CreateServicefradrag(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateServicefradrag - START");
            IEnumerable<Servicefradrag> servicefradrag = model.Skatteyder.Servicefradrag;
            int num = servicefradrag.Where(feltlist => feltlist.CountFelterToIndberet() > 0).Count();

            ServiceFradragAngivelseStrukturType[] serviceFradrag = null;
            if (num > 0)
            {
                // Der er nogle servicefradrag at indberette
                serviceFradrag = new ServiceFradragAngivelseStrukturType[num];
                int i = 0;
                foreach (Servicefradrag sf in model.Skatteyder.Servicefradrag)
                {
                    BeloebFelter beloebFelter = new BeloebFelter(sf.BeloebFelter.Where(felt => felt.Indberet).ToArray());
                    // The dwelling type (460b) and the seller id type (460cpr) are removed before
                    // the count check, so they are consumed even for entries that end up skipped.
                    BeloebFelt boligType = beloebFelter.Remove("460b");
                    int idType = beloebFelter.RemoveInt("460cpr");
                    // The check uses the model object's own count, the same one num was computed
                    // from. i advances only for entries that pass, so the array is filled from the
                    // start.
                    if (sf.CountFelterToIndberet() > 0)
                    {
                        serviceFradrag[i] = new ServiceFradragAngivelseStrukturType();

                        // 460cvr holds the seller's CPR number, CVR number, or foreign number or
                        // name, depending on the dwelling type and 460cpr.
                        string cvrOrName = beloebFelter.RemoveString("460cvr");
                        if (boligType != null)
                        {
                            serviceFradrag[i].BoligTypeValg = new ServiceFradragAngivelseStrukturTypeBoligTypeValg();
                            // 460b selects the dwelling. Types 1 and 2 carry a seller
                            // identification choice; type 3 carries free text plus a rented flag.
                            // Any other value leaves BoligTypeValg created but without an Item.
                            // Convert.ToInt16 throws if the text is not a number.
                            switch (Convert.ToInt16(boligType.Rettet))
                            {
                                case 1:
                                    ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsbolig helaarsbolig =
                                        new ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsbolig();
                                    ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsboligSaelgerIdentifikationValg
                                        saelgerIdHelaarsbolig =
                                            new ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsboligSaelgerIdentifikationValg();
                                    saelgerIdHelaarsbolig.Item = cvrOrName;
                                    // 460cpr value 1 marks the seller id as a CPR number and 2 as
                                    // a CVR number. Any other value leaves ItemElementName at its
                                    // default.
                                    switch (idType)
                                    {
                                        case 1:
                                            saelgerIdHelaarsbolig.ItemElementName = ItemChoiceType1.PersonCivilRegistrationIdentifier;
                                            break;
                                        case 2:
                                            saelgerIdHelaarsbolig.ItemElementName = ItemChoiceType1.VirksomhedCVRNummerIdentifikator;
                                            break;
                                    }
                                    helaarsbolig.SaelgerIdentifikationValg = saelgerIdHelaarsbolig;
                                    serviceFradrag[i].BoligTypeValg.Item = helaarsbolig;
                                    break;
                                case 2:
                                    ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligDK fritidsboligDK =
                                        new ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligDK();
                                    ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligDKSaelgerIdentifikationValg saelgerIdfritidsboligDK =
                                        new ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligDKSaelgerIdentifikationValg();
                                    saelgerIdfritidsboligDK.Item = cvrOrName;
                                    switch (idType)
                                    {
                                        case 1:
                                            saelgerIdfritidsboligDK.ItemElementName = ItemChoiceType2.PersonCivilRegistrationIdentifier;
                                            break;
                                        case 2:
                                            saelgerIdfritidsboligDK.ItemElementName = ItemChoiceType2.VirksomhedCVRNummerIdentifikator;
                                            break;
                                    }
                                    fritidsboligDK.SaelgerIdentifikationValg = saelgerIdfritidsboligDK;
                                    serviceFradrag[i].BoligTypeValg.Item = fritidsboligDK;
                                    break;
                                case 3:
                                    ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligUdland fritidsboligUdland =
                                        new ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligUdland();
                                    fritidsboligUdland.ServicefradragUdenlandskVirksomhedNummerEllerNavnText = cvrOrName;
                                    // The rented flag is read with RemoveBool against the literal
                                    // "1" rather than Const.StrJa.
                                    fritidsboligUdland.ServicefradragFritidsboligUdlejetIndikator = beloebFelter.RemoveBool("460udlejet", "1");
                                    serviceFradrag[i].BoligTypeValg.Item = fritidsboligUdland;
                                    break;
                            }
                        }

                        // An empty 460belob is removed but not sent. A non-empty value is parsed
                        // as a decimal and turned back into text, both with the current culture,
                        // and the parse throws on text that is not a number.
                        if (beloebFelter.Contains("460belob"))
                        {
                            String value = beloebFelter.RemoveString("460belob");
                            if (value != "")
                            {
                                serviceFradrag[i].ServicefradragAngivelseBeloeb = Convert.ToString(Convert.ToDecimal(value));
                            }
                        }
                        // A missing or unparsable 460dato falls back to DateTime.MinValue, so the
                        // payment date is always set.
                        serviceFradrag[i].ServicefradragBetalingDato = beloebFelter.RemoveDateTime("460dato", _dateFormat) ?? DateTime.MinValue;

                        // 460type codes 1 to 5 map to fixed work-type codes sent to the service;
                        // any other value leaves the code unset.
                        var typeString = beloebFelter.RemoveString("460type");
                        switch (typeString)
                        {
                            case "1":
                            serviceFradrag[i].ServicefradragArbejdstypeKode = "RENPUDS";
                            break;
                            case "2":
                            serviceFradrag[i].ServicefradragArbejdstypeKode = "BØRNEPAS";
                            break;
                            case "3":
                            serviceFradrag[i].ServicefradragArbejdstypeKode = "HAVEARB";
                            break;
                            case "4":
                            serviceFradrag[i].ServicefradragArbejdstypeKode = "VEDLENER";
                            break;
                            case "5":
                            serviceFradrag[i].ServicefradragArbejdstypeKode = "VEDLIØVR";
                            break;
                        }
                        i++;
                    }
                    // Runs for every Servicefradrag, including skipped ones, so the fields of an
                    // entry without reportable data are logged as well.
                    LogIkkeIndberettedebelob(beloebFelter);
                }
            }
            Log.Info("RenmeLiaClient.CreateServicefradrag - SLUT");
            return serviceFradrag;
        }

        /// <summary>
        /// Collects the interest amounts of Renteudgift entries whose 485type is "1". The array is
        /// sized by CountStudielaan, while filling depends directly on 485type and 485b, so both
        /// must pick the same entries for the array to be filled exactly. Returns null when the
        /// count is zero.
        /// </summary>
        private decimal[] CreateRenteudgiftSGStudielaanListe(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateRenteudgiftSGStudielaanListe (renteudgifter) - START");
            IEnumerable<Renteudgift> rudgList = model.Skatteyder.Renteudgifter;
            int num = rudgList.Where(feltlist => feltlist.CountStudielaan() > 0).Count();

            decimal[] renteudgiftSGStudielaanListeResult = null;
            if (num > 0)
            {
                // Der er nogle renteudgifter Studielån:
                renteudgiftSGStudielaanListeResult = new decimal[num];
                int rudgIndex = 0;
                int renteudgiftSGStudielaanListeIdx = 0;
                foreach (Renteudgift rudg in model.Skatteyder.Renteudgifter)
                {
                    // FindBeloebFelt reads the model directly: the Indberet flag is not consulted
                    // and nothing is removed. Convert.ToDecimal on 485b throws on non-numeric
                    // text.
                    BeloebFelt type = rudg.FindBeloebFelt("485type");
                    BeloebFelt belob = rudg.FindBeloebFelt("485b");
                    if ((type != null) && (type.Rettet == "1") && (belob != null))
                    {
                        renteudgiftSGStudielaanListeResult[renteudgiftSGStudielaanListeIdx] = Convert.ToDecimal(belob.Rettet);
                        Log.Info("485 RenteudgiftSGStudielaan : " + renteudgiftSGStudielaanListeIdx + " (renteudgift idx: " + rudgIndex + "): " + renteudgiftSGStudielaanListeResult[renteudgiftSGStudielaanListeIdx]);
                        renteudgiftSGStudielaanListeIdx++;
                    }                    
                    rudgIndex++;
                }
            }
            Log.Info("RenmeLiaClient.CreateRenteudgiftSGStudielaanListe (renteudgifter) - SLUT");
            return renteudgiftSGStudielaanListeResult;
        }

        /// <summary>
        /// Same scan as the study-loan list, but for 485type "2"; the array is sized by
        /// CountStiftelseProvision.
        /// </summary>
        private decimal[] CreateRenteudgiftStiftelseProvision(SkatKundeModel model) {
            Log.Info("RenmeLiaClient.CreateRenteudgiftStiftelseProvision (renteudgifter) - START");
            IEnumerable<Renteudgift> rudgList = model.Skatteyder.Renteudgifter;
            int num = rudgList.Where(feltlist => feltlist.CountStiftelseProvision() > 0).Count();

            decimal[] renteudgiftSGStudielaanListeResult = null;
            if (num > 0) {
                renteudgiftSGStudielaanListeResult = new decimal[num];
                int rudgIndex = 0;
                int renteudgiftSGStudielaanListeIdx = 0;
                foreach (Renteudgift rudg in model.Skatteyder.Renteudgifter) {
                    BeloebFelt type = rudg.FindBeloebFelt("485type");
                    BeloebFelt belob = rudg.FindBeloebFelt("485b");
                    if ((type != null) && (type.Rettet == "2") && (belob != null)) {
                        renteudgiftSGStudielaanListeResult[renteudgiftSGStudielaanListeIdx] = Convert.ToDecimal(belob.Rettet);
                        Log.Info("485 RenteudgiftStiftelseProvision : " + renteudgiftSGStudielaanListeIdx + " (renteudgift idx: " + rudgIndex + "): " + renteudgiftSGStudielaanListeResult[renteudgiftSGStudielaanListeIdx]);
                        renteudgiftSGStudielaanListeIdx++;
                    }
                    rudgIndex++;
                }
            }
            Log.Info("RenmeLiaClient.CreateRenteudgiftStiftelseProvision (renteudgifter) - SLUT");
            return renteudgiftSGStudielaanListeResult;
        }

        /// <summary>
        /// Same scan again for 485type "3"; the array is sized by CountLaanMedToEjere.
        /// </summary>
        private decimal[] CreateRenteudgiftLaanMereEndToEjere(SkatKundeModel model) {
            Log.Info("RenmeLiaClient.CreateRenteudgiftLaanMereEndToEjere (renteudgifter) - START");
            IEnumerable<Renteudgift> rudgList = model.Skatteyder.Renteudgifter;
            int num = rudgList.Where(feltlist => feltlist.CountLaanMedToEjere() > 0).Count();

            decimal[] renteudgiftSGStudielaanListeResult = null;
            if (num > 0) {
                renteudgiftSGStudielaanListeResult = new decimal[num];
                int rudgIndex = 0;
                int renteudgiftSGStudielaanListeIdx = 0;
                foreach (Renteudgift rudg in model.Skatteyder.Renteudgifter) {
                    BeloebFelt type = rudg.FindBeloebFelt("485type");
                    BeloebFelt belob = rudg.FindBeloebFelt("485b");
                    if ((type != null) && (type.Rettet == "3") && (belob != null)) {
                        renteudgiftSGStudielaanListeResult[renteudgiftSGStudielaanListeIdx] = Convert.ToDecimal(belob.Rettet);
                        Log.Info("485 RenteudgiftLaanMereEndToEjere : " + renteudgiftSGStudielaanListeIdx + " (renteudgift idx: " + rudgIndex + "): " + renteudgiftSGStudielaanListeResult[renteudgiftSGStudielaanListeIdx]);
                        renteudgiftSGStudielaanListeIdx++;
                    }
                    rudgIndex++;
                }
            }
            Log.Info("RenmeLiaClient.CreateRenteudgiftLaanMereEndToEjere (renteudgifter) - SLUT");
            return renteudgiftSGStudielaanListeResult;
        }

        /// <summary>
        /// Builds one private-debt interest entry per Renteudgift with 485type "4", holding the
        /// 485b amount and a creditor identified by CPR, CVR or name and address. The array is
        /// sized by CountGaeldTilPrivate and filled through renteudgiftIdx, which advances only for
        /// type "4" entries. Returns null when the count is zero.
        /// </summary>
        private GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType[] CreateRenteudgiftPrivatrente(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateRenteudgiftPrivatrente (renteudgift) - START");
            IEnumerable<Renteudgift> rudgList = model.Skatteyder.Renteudgifter;
            int num = rudgList.Where(feltlist => feltlist.CountGaeldTilPrivate() > 0).Count();

            GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType[] renteudgifter = null;
            if (num > 0)
            {
                renteudgifter = new GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType[num];
                int renteudgiftIdx = 0;

                foreach (Renteudgift rudg in model.Skatteyder.Renteudgifter)
                {
                    BeloebFelt type = rudg.FindBeloebFelt("485type");
                    // 485type is looked up on the model object before filtering, so an entry is
                    // chosen by its type even when that field is not flagged for reporting.
                    if ((type != null) && (type.Rettet == "4"))
                    {
                        // Unlike the three amount-only lists, this one reads the Indberet-filtered
                        // collection, so 485b is sent only when flagged for reporting.
                        BeloebFelter beloebFelter = new BeloebFelter(rudg.BeloebFelter.Where(felt => felt.Indberet).ToArray());
                        renteudgifter[renteudgiftIdx] = new GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType();

                        if (beloebFelter.Contains("485b"))
                        {
                            renteudgifter[renteudgiftIdx].RenteUdgiftAndenGaeldGaeldTilPrivatBeloeb = beloebFelter.RemoveDecimal("485b");
                            Log.Info("485b RenteUdgiftAndenGaeldGaeldTilPrivatBeloeb: " + renteudgifter[renteudgiftIdx].RenteUdgiftAndenGaeldGaeldTilPrivatBeloeb);
                        }

                        // A creditor is attached only when fields remain after 485b. 485type is
                        // never removed in this method, so when flagged it counts here and is
                        // later logged as unused.
                        if (beloebFelter.Count() > 0)
                        {
                            GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg = new GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg();
                            // A CPR number takes precedence over a CVR number. The
                            // name-and-address form is used only when neither is present.
                            if (beloebFelter.Contains("485cpr"))
                            {
                                gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg.Item = beloebFelter.RemoveString("485cpr");
                                gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg.ItemElementName = ItemChoiceType3.PersonCivilRegistrationIdentifier;
                                Log.Info("485cpr : " + gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg.Item);
                            }
                            else if (beloebFelter.Contains("485cvr"))
                            {
                                gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg.Item = beloebFelter.RemoveString("485cvr");
                                gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg.ItemElementName = ItemChoiceType3.VirksomhedCVRNummerIdentifikator;
                                Log.Info("485cvr : " + gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg.Item);
                            }
                            else if (beloebFelter.Count() > 0)
                            {
                                Log.Info("485: NonCPRPerson");
                                GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValgNonCPRPerson
                                    gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person =
                                    new GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValgNonCPRPerson();
                                if (beloebFelter.Contains("485f"))
                                {
                                    String fuldeNavn = beloebFelter.RemoveString("485f");
                                    // The full name is split at its last space: the part before
                                    // becomes the given name and the part after the surname. For
                                    // "Aa Bb Cc" the last space is at index 5, giving "Aa Bb" and
                                    // "Cc". A name with no space (index -1), or whose last space
                                    // is at index 0 or 1, is kept whole as the given name with no
                                    // surname.
                                    int idx = fuldeNavn.LastIndexOf(' ');
                                    if (idx <= 1)
                                    {
                                        gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.PersonGivenName = fuldeNavn;
                                    }
                                    else
                                    {
                                        gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.PersonGivenName = fuldeNavn.Substring(0, idx);
                                        gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.PersonSurnameName = fuldeNavn.Substring(idx + 1);
                                    }
                                    Log.Info("485f PersonGivenName: " + gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.PersonGivenName);
                                    Log.Info("485f PersonSurnameName: " + gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.PersonSurnameName);
                                }
                                // The four address lines are removed whether present or not, so
                                // each line gets whatever RemoveString returns for its field.
                                gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.PostalAddressFirstLineText = beloebFelter.RemoveString("485a1");
                                Log.Info("485a1 PostalAddressFirstLineText: " + gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.PostalAddressFirstLineText);
                                gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.PostalAddressSecondLineText = beloebFelter.RemoveString("485a2");
                                Log.Info("485a2 PostalAddressSecondLineText: " + gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.PostalAddressSecondLineText);
                                gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.PostalAddressThirdLineText = beloebFelter.RemoveString("485a3");
                                Log.Info("485a3 PostalAddressThirdLineText: " + gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.PostalAddressThirdLineText);
                                gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.PostalAddressFourthLineText = beloebFelter.RemoveString("485a4");
                                Log.Info("485a4 PostalAddressFourthLineText: " + gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.PostalAddressFourthLineText);

                                // A country code object is created only when 485land is present;
                                // otherwise CountryIdentificationCode stays null and is left out.
                                if (beloebFelter.Contains("485land"))
                                {
                                    gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.CountryIdentificationCode = new CountryIdentificationCodeType();
                                    gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person.CountryIdentificationCode.Value = beloebFelter.RemoveString("485land");
                                }

                                gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg.Item =
                                    gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg2Person;
                                gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg.ItemElementName = ItemChoiceType3.NonCPRPerson;
                            }

                            renteudgifter[renteudgiftIdx].KreditorIdentifikationValg =
                                gaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg;
                        }
                        // Leftover fields, such as 485type or an unchosen identification field,
                        // are logged before the next entry.
                        LogIkkeIndberettedebelob(beloebFelter);
                        renteudgiftIdx++;
                    }
                }
            }
            Log.Info("RenmeLiaClient.CreateRenteudgiftPrivatrente - SLUT");
            return renteudgifter;
        }

        /// <summary>
        /// Collects the paid amounts (411betalt) of Underholdsbidrag entries whose 411bt is "3" and
        /// that report at least one aftaegtydelse. The array is sized by CountAftaegtydelser and is
        /// null when that is zero. Fields are read with FindBeloebFelt, so nothing is removed or
        /// logged here.
        /// </summary>
        private decimal[] CreateAftagtydelse(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateAftagtydelse (underholdsbidrag) - START");
            IEnumerable<Underholdsbidrag> underholdsbidragList = model.Skatteyder.Underholdsbidrag;
            int num = underholdsbidragList.Where(feltlist => feltlist.CountAftaegtydelser() > 0).Count();
            decimal[] aftaegtydelser = null;
            if (num > 0)
            {
                // Der er nogle aftaegtydelser at indberette
                aftaegtydelser = new decimal[num];
                int underholdsbidragIdx = 0;
                int aftaegtydelserIdx = 0;
                foreach (Underholdsbidrag ubg in model.Skatteyder.Underholdsbidrag)
                {
                    BeloebFelt type = ubg.FindBeloebFelt("411bt");
                    BeloebFelt belob = ubg.FindBeloebFelt("411betalt");
                    // All four conditions must hold for an amount to be taken. Convert.ToDecimal
                    // throws if 411betalt is not numeric.
                    if ((type != null) && (type.Rettet == "3") && (belob != null) && (ubg.CountAftaegtydelser() > 0))
                    {
                        Log.Info("411 Aftaegtydelse : " + aftaegtydelserIdx + " (underhold idx: " + underholdsbidragIdx + ")");
                        aftaegtydelser[aftaegtydelserIdx] = Convert.ToDecimal(belob.Rettet);
                        Log.Info("411 Betalt: " + aftaegtydelser[aftaegtydelserIdx]);                        
                        aftaegtydelserIdx++;
                    }
                }
            }
            Log.Info("RenmeLiaClient.CreateAftagtydelse (underholdsbidrag) - SLUT");
            return aftaegtydelser;
        }

        /// <summary>
        /// Builds one child-maintenance entry per Underholdsbidrag whose 411bt is "1" and that has
        /// child-maintenance data. The array is sized by CountBoernebidrag and filled through
        /// boernebidragIdx. Each entry gets a child identification, either by CPR or by name, birth
        /// date and address, and a period choice: a one-off amount, the whole year, or part of the
        /// year. Returns null when nothing is to be reported.
        /// </summary>
        private BoerneBidragAngivelseStrukturType[] CreateBoernebidrag(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateBoernebidrag (underholdsbidrag) - START");
            IEnumerable<Underholdsbidrag> underholdsbidragList = model.Skatteyder.Underholdsbidrag;
            int num = underholdsbidragList.Where(feltlist => feltlist.CountBoernebidrag() > 0).Count();
            BoerneBidragAngivelseStrukturType[] boernebidrag = null;
            if (num > 0)
            {
                // Der er nogle boernebidrag at indberette
                boernebidrag = new BoerneBidragAngivelseStrukturType[num];
                int underholdsbidragIdx = 0;
                int boernebidragIdx = 0;
                foreach (Underholdsbidrag ubg in model.Skatteyder.Underholdsbidrag)
                {
                    BeloebFelt type = ubg.FindBeloebFelt("411bt");
                    // Both the type and the model's own count must match, so an entry whose 411bt
                    // is "1" but that has no child-maintenance data takes no slot.
                    if ((type != null) && (type.Rettet == "1") && (ubg.CountBoernebidrag() > 0))
                    {
                        Log.Info("411 Børnebidrag : " + boernebidragIdx + " (underhold idx: " + underholdsbidragIdx + ")");
                        boernebidrag[boernebidragIdx] = new BoerneBidragAngivelseStrukturType();
                        BeloebFelter beloebFelter = new BeloebFelter(ubg.BeloebFelter.Where(felt => felt.Indberet).ToArray());

                        // 411bt is removed first, so the type field alone does not count as data
                        // in the check below and is not logged as unused.
                        beloebFelter.RemoveInt("411bt");

                        if (beloebFelter.Count() > 0)
                        {
                            boernebidrag[boernebidragIdx].BarnIdentifikationValg = new BoerneBidragAngivelseStrukturTypeBarnIdentifikationValg();

                            // With 411cpr present, the child is identified by CPR and any name and
                            // address fields stay in the collection to be logged. Otherwise a
                            // non-CPR person is built from them.
                            if (beloebFelter.Contains("411cpr"))
                            {
                                boernebidrag[boernebidragIdx].BarnIdentifikationValg.Item = beloebFelter.RemoveString("411cpr");
                                Log.Info("411cpr: " + boernebidrag[boernebidragIdx].BarnIdentifikationValg.Item);
                            }
                            else 
                            {
                                BoerneBidragAngivelseStrukturTypeBarnIdentifikationValgNonCPRNummer nonCprPerson =
                                    new BoerneBidragAngivelseStrukturTypeBarnIdentifikationValgNonCPRNummer();
                                if (beloebFelter.Contains("411f"))
                                {
                                    String fuldeNavn = beloebFelter.RemoveString("411f");
                                    int idx = fuldeNavn.LastIndexOf(' ');
                                    if (idx <= 1)
                                    {
                                        nonCprPerson.PersonGivenName = fuldeNavn;        
                                    }
                                    else
                                    {
                                        nonCprPerson.PersonGivenName = fuldeNavn.Substring(0, idx);
                                        nonCprPerson.PersonSurnameName = fuldeNavn.Substring(idx + 1);
                                    }
                                    Log.Info("411f PersonGivenName: " + nonCprPerson.PersonGivenName);
                                    Log.Info("411f PersonSurnameName: " + nonCprPerson.PersonSurnameName);
                                }
                                // A missing or unparsable birth date falls back to
                                // DateTime.MinValue, so BirthDate is always set.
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
                                    nonCprPerson.CountryIdentificationCode.Value = beloebFelter.RemoveString("411land");
                                }
                                boernebidrag[boernebidragIdx].BarnIdentifikationValg.Item = nonCprPerson;
                            }

                            BoerneBidragAngivelseStrukturTypePeriodeValg boernePeriode = new BoerneBidragAngivelseStrukturTypePeriodeValg();
                            // All three period flags are removed before branching, so the unused
                            // ones never appear as leftovers. If several are set, a one-off amount
                            // wins over the whole year, which wins over part of the year. With
                            // none set, PeriodeValg is still attached but has no Item.
                            bool bebidragEnGang = beloebFelter.RemoveBool("411en", Const.StrJa);
                            bool bebidragHelAaret = beloebFelter.RemoveBool("411hel", Const.StrJa);
                            bool bebidragPeriode = beloebFelter.RemoveBool("411del", Const.StrJa);
                            if (bebidragEnGang)
                            {
                                BoerneBidragAngivelseStrukturTypePeriodeValgEngangsbeloeb engangsBeloeb = new BoerneBidragAngivelseStrukturTypePeriodeValgEngangsbeloeb();

                                // Each Specified flag is taken with Contains before the matching
                                // RemoveDecimal, because after the removal Contains would report
                                // false.
                                engangsBeloeb.UnderholdBoerneBidragBeloebDaabBeloebSpecified = beloebFelter.Contains("411daab");
                                engangsBeloeb.UnderholdBoerneBidragBeloebDaabBeloeb = beloebFelter.RemoveDecimal("411daab");

                                engangsBeloeb.UnderholdBoerneBidragBeloebKonfirmationBeloebSpecified = beloebFelter.Contains("411konf");
                                engangsBeloeb.UnderholdBoerneBidragBeloebKonfirmationBeloeb = beloebFelter.RemoveDecimal("411konf");

                                Log.Info("411en Engangsbeløb: " + engangsBeloeb.UnderholdBoerneBidragBeloebDaabBeloeb);
                                Log.Info("411daab UnderholdBoerneBidragBeloebDaabBeloeb: " + engangsBeloeb.UnderholdBoerneBidragBeloebDaabBeloeb);
                                Log.Info("411konf UnderholdBoerneBidragBeloebKonfirmationBeloeb: " + engangsBeloeb.UnderholdBoerneBidragBeloebKonfirmationBeloeb);

                                boernePeriode.Item = engangsBeloeb;
                            }
                            else if (bebidragHelAaret)
                            {
                                Log.Info("411hel Helårsbeløb");
                                BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaret periodeValgHeleAaret = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaret();
                                BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValg periodeHeleAaretValg = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValg();
                                // The contribution type is chosen in the order normal, normal with
                                // percentage, private agreement. Each RemoveBool runs only when
                                // the earlier ones were false, so flags after the chosen one stay
                                // in the collection and are logged as unused. The percentage is
                                // sent as text from 411pct, and the agreed monthly amount comes
                                // from 411md.
                                if (beloebFelter.RemoveBool("411norm", Const.StrJa))
                                {
                                    BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgNormalBidrag periodeHeleAaretNormal = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgNormalBidrag();
                                    periodeHeleAaretNormal.DummyMarkeringIndikator = true;
                                    periodeHeleAaretValg.Item = periodeHeleAaretNormal;
                                    Log.Info("411norm Normalbidrag");
                                }
                                else if (beloebFelter.RemoveBool("411npct", Const.StrJa))
                                {
                                    BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgNormalBidragMedTillaeg periodeHeleAaretNormalPct = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgNormalBidragMedTillaeg();
                                    periodeHeleAaretNormalPct.UnderholdBoerneBidragNormalbidragProcentTillaegProcent = Convert.ToString(beloebFelter.RemoveDecimal("411pct"));     
                                    periodeHeleAaretValg.Item = periodeHeleAaretNormalPct;                               
                                    Log.Info("411npct Normalbidrag + pcttillæg: " + periodeHeleAaretNormalPct.UnderholdBoerneBidragNormalbidragProcentTillaegProcent);
                                }
                                else if (beloebFelter.RemoveBool("411paft", Const.StrJa))
                                {
                                    BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgBeloebEfterAftale periodeHeleAaretAftale = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgBeloebEfterAftale();                                    
                                    periodeHeleAaretAftale.UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb = beloebFelter.RemoveDecimal("411md");
                                    periodeHeleAaretValg.Item = periodeHeleAaretAftale;
                                    Log.Info("411paft Privat aftale (md): " + periodeHeleAaretAftale.UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb);
                                }
                                periodeValgHeleAaret.BidragTypeValg = periodeHeleAaretValg;
                                boernePeriode.Item = periodeValgHeleAaret;
                            }
                            else if (bebidragPeriode)
                            {
                                Log.Info("411del Delårsbeløb");
                                // model.Aar supplies the default period, the whole income year: a
                                // missing 411st becomes 1 January and a missing 411sl 31 December
                                // of that year. Convert.ToInt16 throws if the year text is not
                                // numeric.
                                int indkomstaar = Convert.ToInt16(model.Aar); // Antag at hvis de ikke vælger slut/start dato i UI skal hele indkomstaaret vælges
                                BoerneBidragAngivelseStrukturTypePeriodeValgPeriode periodeDelAarValg = new BoerneBidragAngivelseStrukturTypePeriodeValgPeriode();                                
                                periodeDelAarValg.UnderholdBoerneBidragDaekningPeriodeStartDato = beloebFelter.RemoveDateTime("411st", _dateFormat) ?? new DateTime(indkomstaar, 1, 1);
                                Log.Info("411st Børnebidrag start dato: " + periodeDelAarValg.UnderholdBoerneBidragDaekningPeriodeStartDato);
                                periodeDelAarValg.UnderholdBoerneBidragDaekningPeriodeSlutDato = beloebFelter.RemoveDateTime("411sl", _dateFormat) ?? new DateTime(indkomstaar, 12, 31);
                                Log.Info("411st Børnebidrag slut dato: " + periodeDelAarValg.UnderholdBoerneBidragDaekningPeriodeSlutDato);
                                BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValg delAarBidragTypeValg = new BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValg();
                                if (beloebFelter.RemoveBool("411norm", Const.StrJa))
                                {
                                    BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidrag delAarNormal = new BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidrag();
                                    delAarNormal.DummyMarkeringIndikator = true;
                                    delAarBidragTypeValg.Item = delAarNormal;
                                    Log.Info("411norm Normalbidrag");
                                }
                                else if (beloebFelter.RemoveBool("411npct", Const.StrJa))
                                {
                                    BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidragMedTillaeg delAarNormalPct = new BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidragMedTillaeg();
                                    delAarNormalPct.UnderholdBoerneBidragNormalbidragProcentTillaegProcent = Convert.ToString(beloebFelter.RemoveDecimal("411pct"));
                                    delAarBidragTypeValg.Item = delAarNormalPct;
                                    Log.Info("411npct Normalbidrag + pcttillæg: " + delAarNormalPct.UnderholdBoerneBidragNormalbidragProcentTillaegProcent);
                                }
                                else if (beloebFelter.RemoveBool("411paft", Const.StrJa))
                                {
                                    BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgBeloebEfterAftale delAarAftale = new BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgBeloebEfterAftale();
                                    delAarAftale.UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb = beloebFelter.RemoveDecimal("411md");
                                    delAarBidragTypeValg.Item = delAarAftale;
                                    Log.Info("411paft Privat aftale (md): " + delAarAftale.UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb);
                                }
                                periodeDelAarValg.BidragTypeValg = delAarBidragTypeValg;
                                boernePeriode.Item = periodeDelAarValg;
                            }
                            boernebidrag[boernebidragIdx].PeriodeValg = boernePeriode;
                        }

                        // Runs whether or not identification and period were built, logging every
                        // field still in the collection.
                        LogIkkeIndberettedebelob(beloebFelter);
                        boernebidragIdx++;
                    }
                    underholdsbidragIdx++;
                }
            }
            Log.Info("RenmeLiaClient.CreateBoernebidrag (underholdsbidrag) - SLUT");
            return boernebidrag;
        }

        /// <summary>
        /// Removes the named date field and logs it when it parses to anything other than
        /// DateTime.MinValue.
        /// </summary>
        private void SetDato(DateTime webservicedate, BeloebFelter beloebFelter, String name, String logtxt)
        {
            DateTime tmpDato = beloebFelter.RemoveDateTime(name, _dateFormat) ?? DateTime.MinValue;
            if (tmpDato != DateTime.MinValue)
            {
                webservicedate = tmpDato;
                Log.Info(logtxt + ": " + tmpDato);
            }
        }
        /// <summary>
        /// Builds one spousal-maintenance entry per Underholdsbidrag whose 411bt is "2" and that
        /// has spousal data, sized by CountAegtefaellebidrag. Each entry carries the monthly
        /// amount, a period that defaults to the whole income year, and a spouse identified by CPR
        /// or by name, birth date, address and country.
        /// </summary>
        private AegtefaelleBidragAngivelseStrukturType[] CreateAegtefaellebidrag(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateAegtefaellebidrag (underholdsbidrag) - START");
            IEnumerable<Underholdsbidrag> underholdsbidragList = model.Skatteyder.Underholdsbidrag;
            int num = underholdsbidragList.Where(feltlist => feltlist.CountAegtefaellebidrag() > 0).Count();
            AegtefaelleBidragAngivelseStrukturType[] aegtefaellebidrag = null;
            if (num > 0)
            {
                // Der er ægtefællebidragsoplysninger at indberette
                aegtefaellebidrag = new AegtefaelleBidragAngivelseStrukturType[num];
                int underholdsbidragIdx = 0;
                int aegtefaellebidragIdx = 0;
                foreach (Underholdsbidrag ubg in model.Skatteyder.Underholdsbidrag)
                {
                    BeloebFelt type = ubg.FindBeloebFelt("411bt");
                    if ((type != null) && (type.Rettet == "2") && (ubg.CountAegtefaellebidrag() > 0))
                    {
                        Log.Info("411 Ægtefællebidrag : " + aegtefaellebidragIdx + " (underhold idx: " + underholdsbidragIdx + ")");
                        aegtefaellebidrag[aegtefaellebidragIdx] = new AegtefaelleBidragAngivelseStrukturType();
                        BeloebFelter beloebFelter = new BeloebFelter(ubg.BeloebFelter.Where(felt => felt.Indberet).ToArray());
                        beloebFelter.RemoveInt("411bt");
                        if (beloebFelter.Count() > 0)
                        {
                            // 411md is removed unconditionally and its result used as the monthly
                            // amount; this element has no Specified flag.
                            aegtefaellebidrag[aegtefaellebidragIdx].UnderholdAEgtefaelleBidragMaanedligBeloeb = beloebFelter.RemoveDecimal("411md");
                            Log.Info("411md Ægtefællebidrag (md): " + aegtefaellebidrag[aegtefaellebidragIdx].UnderholdAEgtefaelleBidragMaanedligBeloeb);

                            int indkomstaar = Convert.ToInt16(model.Aar); // Antag at hvis de ikke vælger slut/start dato i UI skal hele indkomstaaret vælges
                            // As in the child-maintenance period, a missing start or end date
                            // falls back to 1 January or 31 December of model.Aar.
                            aegtefaellebidrag[aegtefaellebidragIdx].UnderholdAEgtefaelleBidragPeriodeStartDato = beloebFelter.RemoveDateTime("411st", _dateFormat) ?? new DateTime(indkomstaar, 1, 1);
                            Log.Info("411ust Ægtefællebidrag start dato: " + aegtefaellebidrag[aegtefaellebidragIdx].UnderholdAEgtefaelleBidragPeriodeStartDato);
                            aegtefaellebidrag[aegtefaellebidragIdx].UnderholdAEgtefaelleBidragPeriodeSlutDato = beloebFelter.RemoveDateTime("411sl", _dateFormat) ?? new DateTime(indkomstaar, 12, 31);
                            Log.Info("411ust Ægtefællebidrag slut dato: " + aegtefaellebidrag[aegtefaellebidragIdx].UnderholdAEgtefaelleBidragPeriodeSlutDato);
                            AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValg identifikationValg = new AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValg();
                            // The CPR path is taken only when 411cprk confirms it. Otherwise a
                            // non-CPR spouse is built from the remaining fields; when no fields
                            // remain, the identification choice is attached with no Item.
                            bool bekraeftCPRovergr = beloebFelter.RemoveBool("411cprk", Const.StrJa);
                            if (bekraeftCPRovergr)
                            {
                                // Vis aegtefælle cpr blankettens felt: 411cpr:
                                identifikationValg.Item = beloebFelter.RemoveString("411cpr");
                                Log.Info("411cpr : " + identifikationValg.Item);
                            }
                            else if (beloebFelter.Count() > 0)
                            {
                                // 411 Udenlandsk skatteyder, Vis andre aegtefælle felter:
                                Log.Info("411 Ægtefælle: NonCPRPerson");
                                AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValgNonCPRPerson 
                                    aegtefaellebidragValgNonCPRPerson =
                                    new AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValgNonCPRPerson();
                                if (beloebFelter.Contains("411f"))
                                {
                                    String fuldeNavn = beloebFelter.RemoveString("411f");
                                    int idx = fuldeNavn.LastIndexOf(' ');
                                    if (idx <= 1)
                                    {
                                        aegtefaellebidragValgNonCPRPerson.PersonGivenName = fuldeNavn;
                                    }
                                    else
                                    {
                                        aegtefaellebidragValgNonCPRPerson.PersonGivenName = fuldeNavn.Substring(0, idx);
                                        aegtefaellebidragValgNonCPRPerson.PersonSurnameName = fuldeNavn.Substring(idx + 1);
                                    }
                                    Log.Info("411f PersonGivenName: " + aegtefaellebidragValgNonCPRPerson.PersonGivenName);
                                    Log.Info("411f PersonSurnameName: " + aegtefaellebidragValgNonCPRPerson.PersonSurnameName);
                                }
                                aegtefaellebidragValgNonCPRPerson.BirthDate = beloebFelter.RemoveDateTime("411fod", _dateFormat) ?? DateTime.MinValue;
                                Log.Info("411for BirthDate: " + aegtefaellebidragValgNonCPRPerson.BirthDate);
                                aegtefaellebidragValgNonCPRPerson.PostalAddressFirstLineText = beloebFelter.RemoveString("411a1");
                                Log.Info("411a1 PostalAddressFirstLineText: " + aegtefaellebidragValgNonCPRPerson.PostalAddressFirstLineText);
                                aegtefaellebidragValgNonCPRPerson.PostalAddressSecondLineText = beloebFelter.RemoveString("411a2");
                                Log.Info("411a2 PostalAddressSecondLineText: " + aegtefaellebidragValgNonCPRPerson.PostalAddressSecondLineText);
                                aegtefaellebidragValgNonCPRPerson.PostalAddressThirdLineText = beloebFelter.RemoveString("411a3");
                                Log.Info("411a3 PostalAddressThirdLineText: " + aegtefaellebidragValgNonCPRPerson.PostalAddressThirdLineText);
                                aegtefaellebidragValgNonCPRPerson.PostalAddressFourthLineText = beloebFelter.RemoveString("411a4");
                                Log.Info("411a4 PostalAddressFourthLineText: " + aegtefaellebidragValgNonCPRPerson.PostalAddressFourthLineText);

                                if (beloebFelter.Contains("411land"))
                                {
                                    aegtefaellebidragValgNonCPRPerson.CountryIdentificationCode = new CountryIdentificationCodeType();
                                    // The country code is marked as ISO 3166 alpha-2, so 411land
                                    // is expected in that two-letter form.
                                    aegtefaellebidragValgNonCPRPerson.CountryIdentificationCode.scheme = _CountryIdentificationSchemeType.iso3166alpha2;
                                    aegtefaellebidragValgNonCPRPerson.CountryIdentificationCode.Value = beloebFelter.RemoveString("411land");
                                }
                                identifikationValg.Item = aegtefaellebidragValgNonCPRPerson;
                            }

                            aegtefaellebidrag[aegtefaellebidragIdx].AegtefaelleIdentifikationValg = identifikationValg;
                        }

                        LogIkkeIndberettedebelob(beloebFelter);
                        aegtefaellebidragIdx++;
                    }
                    underholdsbidragIdx++;
                }
            }
            Log.Info("RenmeLiaClient.CreateAegtefaellebidrag (underholdsbidrag) - SLUT");
            return aegtefaellebidrag;
        }

        /// <summary>
        /// Converts an entered percentage to a fraction: 50 becomes 0.5 and 12.5 becomes 0.125.
        /// </summary>
        private decimal FormatPct(decimal number)
        {
            return (number / 100);
        }

        /// <summary>
        /// Builds one property entry per Ejendom with fields to report, sized by
        /// CountFelterToIndberet and filled through idx_ejd, which advances only for properties
        /// whose filtered collection is non-empty. Identification, ownership share, dates,
        /// indicators and day counts are mapped to typed members and removed, and the rest become
        /// amount fields. Returns null when no property has data.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeEjendomAngivelse[] CreateEjendomAngivelser(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateEjendomAngivelser - START");
            IEnumerable<Ejendom> ejendom = model.Skatteyder.Ejendomme;
            int num = ejendom.Where(feltlist => feltlist.CountFelterToIndberet() > 0).Count();

            PersonSelvangivelseOpret_ITypeEjendomAngivelse[] ejendomAngivelser = null;
            if (num > 0)
            {
                // Der er en ejendom at indberette
                ejendomAngivelser = new PersonSelvangivelseOpret_ITypeEjendomAngivelse[num];
                int idx_ejd = 0;
                PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt[] personSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelts = null;
                foreach (Ejendom ed in model.Skatteyder.Ejendomme)
                {
                    if (personSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelts != null)
                    {
                        personSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelts = null;
                    }
                    // A property with no flagged fields is skipped with a warning and takes no
                    // slot in the array.
                    BeloebFelter beloebFelter = new BeloebFelter(ed.BeloebFelter.Where(felt => felt.Indberet).ToArray());
                    if (beloebFelter.Count() == 0)
                    {
                        Log.Warn("CreateEjendomAngivelser, Ingen EjendomAngivelse at indberette");
                    }else{
                        Log.Info("CreateEjendomAngivelser, udfyld ejendom: " + (idx_ejd + 1));
                        ejendomAngivelser[idx_ejd] = new PersonSelvangivelseOpret_ITypeEjendomAngivelse();

                        // The three identification fields are removed up front, whether or not a
                        // Danish identification is built from them.
                        BeloebFelt ejendomIdent = beloebFelter.Remove("711");
                        BeloebFelt kommuneNo = beloebFelter.Remove("711knr");
                        BeloebFelt ejdNo = beloebFelter.Remove("711ejd");
                        ejendomAngivelser[idx_ejd].EjendomIdentifikation = new PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikation();
                        if (ejendomIdent != null)
                        {
                            // Any 711 value other than "999" builds a Danish identification from
                            // municipality number 711knr and property number 711ejd, and also
                            // drops field 703. With "999", or no 711 at all, EjendomIdentifikation
                            // stays an empty object and 703 remains among the amount fields.
                            if (ejendomIdent.Rettet != "999")
                            {
                                PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationDanskEjendom DanskEjendom = new PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationDanskEjendom();
                                if (kommuneNo != null)
                                {
                                    kommuneNo.Rettet = kommuneNo.Rettet.Trim();
                                    // The municipality number is trimmed and left-padded with
                                    // zeros to four characters, so "101" becomes "0101" and "7"
                                    // becomes "0007"; longer values are kept unchanged. The result
                                    // is written back into the shared BeloebFelt.
                                    while (kommuneNo.Rettet.Length < 4)
                                    {
                                        kommuneNo.Rettet = "0" + kommuneNo.Rettet;
                                    }
                                    DanskEjendom.AuthorityCode = kommuneNo.Rettet;
                                }
                                if (ejdNo != null)
                                {
                                    DanskEjendom.MunicipalRealPropertyIdentifier = ejdNo.Rettet;
                                }
                                ejendomAngivelser[idx_ejd].EjendomIdentifikation.DanskEjendom = DanskEjendom;

                                beloebFelter.Remove("703");
                            }
                        }

                        // Ownership share: Specified is captured before the removal, and the
                        // entered percentage is sent as a fraction through FormatPct, so 50 goes
                        // out as 0.5.
                        ejendomAngivelser[idx_ejd].EjendomAngivelseEjerandelProcentSpecified = beloebFelter.Contains("735");
                        if (ejendomAngivelser[idx_ejd].EjendomAngivelseEjerandelProcentSpecified)
                        {
                            ejendomAngivelser[idx_ejd].EjendomAngivelseEjerandelProcent = FormatPct(beloebFelter.RemoveDecimal("735"));
                            Log.Info("735 EjendomAngivelseEjerandelProcent: " + ejendomAngivelser[idx_ejd].EjendomAngivelseEjerandelProcent);
                        }

                        ejendomAngivelser[idx_ejd].EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorSpecified = beloebFelter.Contains("712");
                        if (ejendomAngivelser[idx_ejd].EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorSpecified)
                        {
                            ejendomAngivelser[idx_ejd].EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikator = beloebFelter.RemoveBool("712", Const.StrJa);
                            Log.Info("712 EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikator: " + ejendomAngivelser[idx_ejd].EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikator);
                        }
                        // The property type code is sent as text and is removed whether present or
                        // not.
                        ejendomAngivelser[idx_ejd].EjendomAngivelseEjendomstypeKode = beloebFelter.RemoveString("705");
                        Log.Info("705 EjendomAngivelseEjendomstypeKode: " + ejendomAngivelser[idx_ejd].EjendomAngivelseEjendomstypeKode);

                        // All four dates here follow one pattern. A present, parsable value is set
                        // and marked Specified. A present but unparsable one is removed and left
                        // unspecified. An absent one is left unspecified. The same applies to 766,
                        // 733 and 767.
                        if (beloebFelter.Contains("732"))
                        {
                            DateTime? date = beloebFelter.RemoveDateTime("732", _dateFormat);
                            if (date != null)
                            {
                                ejendomAngivelser[idx_ejd].EjendomAngivelseOvertagelseDatoSpecified = true;
                                DateTime tmpDate = Convert.ToDateTime(date);
                                ejendomAngivelser[idx_ejd].EjendomAngivelseOvertagelseDato = tmpDate;
                                Log.Info("732 EjendomAngivelseOvertagelseDato: " + ejendomAngivelser[idx_ejd].EjendomAngivelseOvertagelseDato);
                            }
                        }

                        if (beloebFelter.Contains("766"))
                        {
                            DateTime? date = beloebFelter.RemoveDateTime("766", _dateFormat);
                            if (date != null)
                            {
                                ejendomAngivelser[idx_ejd].EjendomAngivelseIndflytningDatoSpecified = true;
                                DateTime tmpDate = Convert.ToDateTime(date);
                                ejendomAngivelser[idx_ejd].EjendomAngivelseIndflytningDato = tmpDate;
                                Log.Info("766 EjendomAngivelseIndflytningDato: " + ejendomAngivelser[idx_ejd].EjendomAngivelseIndflytningDato);
                            }
                        }

                        ejendomAngivelser[idx_ejd].EjendomAngivelseIndflytningEfterIndkomstaarIndikatorSpecified = beloebFelter.Contains("772");
                        if (ejendomAngivelser[idx_ejd].EjendomAngivelseIndflytningEfterIndkomstaarIndikatorSpecified)
                        {
                            ejendomAngivelser[idx_ejd].EjendomAngivelseIndflytningEfterIndkomstaarIndikator = beloebFelter.RemoveBool("772", Const.StrJa);
                            Log.Info("772 EjendomAngivelseIndflytningEfterIndkomstaarIndikator: "  + ejendomAngivelser[idx_ejd].EjendomAngivelseIndflytningEfterIndkomstaarIndikator);
                        }

                        if (beloebFelter.Contains("733"))
                        {
                            DateTime? date = beloebFelter.RemoveDateTime("733", _dateFormat);
                            if (date != null)
                            {
                                ejendomAngivelser[idx_ejd].EjendomAngivelseKoeberOvertagelseDatoSpecified = true;
                                DateTime tmpDate = Convert.ToDateTime(date);
                                ejendomAngivelser[idx_ejd].EjendomAngivelseKoeberOvertagelseDato = tmpDate;
                                Log.Info("733 EjendomAngivelseKoeberOvertagelseDato: " + ejendomAngivelser[idx_ejd].EjendomAngivelseKoeberOvertagelseDato);
                            }
                        }

                        if (beloebFelter.Contains("767"))
                        {
                            DateTime? date = beloebFelter.RemoveDateTime("767", _dateFormat);
                            if (date != null)
                            {
                                ejendomAngivelser[idx_ejd].EjendomAngivelseUdflytningDatoSpecified = true;
                                DateTime tmpDate = Convert.ToDateTime(date);
                                ejendomAngivelser[idx_ejd].EjendomAngivelseUdflytningDato = tmpDate;
                                Log.Info("767 EjendomAngivelseUdflytningDato: " + ejendomAngivelser[idx_ejd].EjendomAngivelseUdflytningDato);
                            }
                        }

                        // Day counts (768, 736, 739, 746, 747) are passed through as text with no
                        // numeric check.
                        if (beloebFelter.Contains("768"))
                        {
                            ejendomAngivelser[idx_ejd].EjendomAngivelseUbeboeligdageKvantitet = beloebFelter.RemoveString("768");
                            Log.Info("768 EjendomAngivelseUbeboeligdageKvantitet: " + ejendomAngivelser[idx_ejd].EjendomAngivelseUbeboeligdageKvantitet);
                        }

                        if (beloebFelter.Contains("736"))
                        {
                            ejendomAngivelser[idx_ejd].EjendomAngivelseDelvisUdlejningsdageKvantitet = beloebFelter.RemoveString("736");
                            Log.Info("736 EjendomAngivelseDelvisUdlejningsdageKvantitet: "  + ejendomAngivelser[idx_ejd].EjendomAngivelseDelvisUdlejningsdageKvantitet);
                        }

                        // The partial-rental share, like the business-use share in 744, is
                        // converted from a percentage to a fraction.
                        ejendomAngivelser[idx_ejd].EjendomAngivelseDelvisUdlejningsandelProcentSpecified = beloebFelter.Contains("737");
                        if (ejendomAngivelser[idx_ejd].EjendomAngivelseDelvisUdlejningsandelProcentSpecified)
                        {
                            ejendomAngivelser[idx_ejd].EjendomAngivelseDelvisUdlejningsandelProcent = FormatPct(beloebFelter.RemoveDecimal("737"));
                            Log.Info("737 EjendomAngivelseDelvisUdlejningsandelProcent: " + ejendomAngivelser[idx_ejd].EjendomAngivelseDelvisUdlejningsandelProcent);
                        }

                        if (beloebFelter.Contains("739"))
                        {
                            ejendomAngivelser[idx_ejd].EjendomAngivelseHelUdlejningsdageKvantitet = beloebFelter.RemoveString("739");
                            Log.Info("739 EjendomAngivelseHelUdlejningsdageKvantitet: " + ejendomAngivelser[idx_ejd].EjendomAngivelseHelUdlejningsdageKvantitet);
                        }

                        ejendomAngivelser[idx_ejd].EjendomAngivelseErhvervsanvendelsesandelProcentSpecified = beloebFelter.Contains("744");
                        if (ejendomAngivelser[idx_ejd].EjendomAngivelseErhvervsanvendelsesandelProcentSpecified)
                        {
                            ejendomAngivelser[idx_ejd].EjendomAngivelseErhvervsanvendelsesandelProcent = FormatPct(beloebFelter.RemoveDecimal("744"));
                            Log.Info("744 EjendomAngivelseErhvervsanvendelsesandelProcent: " + ejendomAngivelser[idx_ejd].EjendomAngivelseErhvervsanvendelsesandelProcent);
                        }

                        if (beloebFelter.Contains("746"))
                        {
                            ejendomAngivelser[idx_ejd].EjendomAngivelseErhvervsanvendelsesdageKvantitet = beloebFelter.RemoveString("746");
                            Log.Info("746 EjendomAngivelseErhvervsanvendelsesdageKvantitet: "+ ejendomAngivelser[idx_ejd].EjendomAngivelseErhvervsanvendelsesdageKvantitet);
                        }

                        if (beloebFelter.Contains("747"))
                        {
                            ejendomAngivelser[idx_ejd].EjendomAngivelseErhvervsudlejningsdageKvantitet = beloebFelter.RemoveString("747");
                            Log.Info("747 EjendomAngivelseErhvervsudlejningsdageKvantitet: " + ejendomAngivelser[idx_ejd].EjendomAngivelseErhvervsudlejningsdageKvantitet);
                        }

                        // Field 105 is dropped so that it is not sent as a property amount.
                        beloebFelter.Remove("105");

                        // Remaining fields become amount entries by position. Empty and unparsable
                        // values leave their slot null, and the list is always attached, even when
                        // no amount was created.
                        personSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelts = new PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt[beloebFelter.Count()];
                        for (int index = 0; index < beloebFelter.Count(); index++)
                        {
                            if (beloebFelter.Get(index).Rettet != "")
                            {
                                decimal number;
                                if (decimal.TryParse(beloebFelter.Get(index).Rettet, out number))
                                {
                                    personSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelts[index] = CreateEjendomBeloebsfelt(beloebFelter.Get(index).FeltNummer, number);
                                    Log.Info("CreateEjendomBeloebsfelt: " + index + " - " + beloebFelter.Get(index).FeltNummer + " - " + number);
                                }
                                else
                                {
                                    Log.Warn("Ikke forventet tal: " + index + " - " + beloebFelter.Get(index).FeltNummer + ": " + beloebFelter.Get(index).Rettet);
                                }
                            }
                        }
                        if (personSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelts != null)
                        {
                            ejendomAngivelser[idx_ejd].BeloebsfeltListe = personSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelts;
                        }

                        idx_ejd++;
                    }
                }
                Log.Info("CreateEjendomAngivelser (ejendom) - SLUT");
            }

            return ejendomAngivelser;
        }

        /// <summary>
        /// Amount element for an accounting section, with the same field-number and amount pairing
        /// as the main section.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt CreateRegnskabAngivelseBeloebsfelt(string felt, decimal beloeb)
        {
            Log.Info(String.Format("CreateRegnskabAngivelseBeloebsfelt \tFelt: {0} \tBeløb: {1} ", felt, beloeb));
            return new PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt
            {
                BlanketFeltNummerIdentifikator = felt,
                SelvangivelseFeltIndholdBeloeb = beloeb
            };
        }

        /// <summary>
        /// Amount element for a property section, built the same way.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt CreateEjendomBeloebsfelt(string felt, decimal beloeb)
        {
            Log.Info(String.Format("CreateEjendomBeloebsfelt \tFelt: {0} \tBeløb: {1} ", felt, beloeb));
            return new PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt
            {
                BlanketFeltNummerIdentifikator = felt,
                SelvangivelseFeltIndholdBeloeb = beloeb
            };
        }

        /// <summary>
        /// Builds an SE-number identifier from value with all spaces removed.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator CreateRegnskabAngivelseIdentifikatorfelt(string felt, string value)
        {
            Log.Info("RenmeLiaClient.CreateRegnskabAngivelseBeloebsfelt");
            var id = new PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator();
            id.ItemElementName = ItemChoiceType.VirksomhedSENummerIdentifikator;
            value = value.Replace(" ", string.Empty);
            id.Item = value;
            return id;
        }

        /// <summary>
        /// Sends the request built by CreateSelvangivelse, which must have run first, and returns
        /// the reply. Errors and advisories in the reply set Error and are added to ResultMsg, and
        /// the first annual statement PDF, if present, is saved under path. FaultException and
        /// MessageSecurityException are caught and reported; other exceptions reach the caller.
        /// </summary>
        public PersonSelvangivelseOpret_OType Indberet(string path)
        {
            Log.Info(string.Format("RenmeLiaClient.Indberet(path: {0})", path));
            // An empty path falls back to the log folder stored by CreateSelvangivelse, so the PDF
            // lands next to that run's service logs.
            if (path == "")
            {
                path = Settings.Default.WebServiceLogDir;
                Log.Info(string.Format("Path sat til: {0})", path));
            }
            // Only ResultMsg is cleared here; Error keeps any true value it already holds.
            ResultMsg = "";
            try
            {
                // The proxy is closed right after the call. A closed WCF client cannot be
                // reopened, so a second Indberet on the same instance fails.
                _response = client.getPersonSelvangivelseOpret(_request);
    
                client.Close();
                if (_response != null)
                {
                    // Fejl:
                    if (_response.HovedOplysningerSvar != null)
                    {
                        String soap_id = _response.HovedOplysningerSvar.ServiceIdentifikator;
                        if (_response.HovedOplysningerSvar.SvarStruktur != null)
                        {
                            // Any entry in SvarStruktur, error or advisory, puts the header text
                            // in front of the messages; entries of other types add nothing else.
                            object[] svarStruktur = _response.HovedOplysningerSvar.SvarStruktur;
                            // Hvis der kommer fejl i svaret:
                            if (svarStruktur.Count() > 0)
                            {
                                ResultMsg += StrErrorFraSkat;
                            }
                            foreach (object svarFelt in svarStruktur)
                            {
                                // An error sets Error and is HTML-decoded, shown through
                                // Mess.DebugShow, logged, and appended to ResultMsg.
                                if (svarFelt is FejlStrukturType)
                                {
                                    Error = true;
                                    FejlStrukturType fejl = (FejlStrukturType)svarFelt;
                                    // HtmlDecode turns entities in the service text, such as
                                    // &amp;, into plain characters before the text is shown and
                                    // stored.
                                    String fejlStr = String.Format("Fejl: {0} - {1}\n", fejl.FejlIdentifikator, System.Net.WebUtility.HtmlDecode(fejl.FejlTekst));
                                    Mess.DebugShow(fejlStr);
                                    Log.Error(fejlStr);
                                    ResultMsg += fejlStr + System.Environment.NewLine;
                                }
                                else if (svarFelt is AdvisStrukturType)
                                {
                                    // Advisories also set Error, so a reply that carries only
                                    // warnings still reports Error as true to callers.
                                    Error = true;
                                    AdvisStrukturType advis = (AdvisStrukturType)svarFelt;
                                    String advisStr = String.Format("Advarsel: {0} - {1}\n", advis.AdvisIdentifikator, advis.AdvisTekst);
                                    Mess.DebugShow(advisStr);
                                    Log.Warn(advisStr);
                                    ResultMsg += advisStr + System.Environment.NewLine;
                                }
                            }
                        }
                    }
                    // FejlIdentifikation is only logged, together with its CPR number when
                    // present; it does not set Error or change ResultMsg.
                    if (_response.FejlIdentifikation != null)
                    {
                        Log.Error(string.Format("RenmeLiaClient.Indberet, FejlIdentifikation: " + _response.FejlIdentifikation));
                        if (_response.FejlIdentifikation.PersonCivilRegistrationIdentifier != null)
                        {
                            Log.Error(string.Format("RenmeLiaClient.Indberet, PersonCivilRegistrationIdentifier: " + _response.FejlIdentifikation.PersonCivilRegistrationIdentifier));
                        }
                    }

                    // Succes AarsopgoerelseOutput / Pdf
                    if (_response.AarsopgoerelseListe != null)
                    {
                        // Only the first annual statement in the list is used. A null first
                        // element or missing file data writes nothing and adds no PDF message.
                        if (_response.AarsopgoerelseListe[0] != null)
                        {
                            if (_response.AarsopgoerelseListe[0].OpgoerelseFilIndholdData != null)
                            {
                                // The PDF is named from the request's CPR. The request's
                                // transaction time is passed along, but WritePdf only logs it.
                                Pdf = WritePdf(_request.Angiver.PersonCivilRegistrationIdentifier, _request.HovedOplysninger.TransaktionTid, _response.AarsopgoerelseListe[0].OpgoerelseFilIndholdData, path);
                                if (Pdf != "")
                                    ResultMsg += string.Format("Pdf med årsopgørelsen er nu dannet ({0}).", Pdf) + System.Environment.NewLine;
                                else
                                    ResultMsg += "Pdf med årsopgørelsen kunne ikke gemmes." + System.Environment.NewLine;
                            }
                        }
                    }else{
                        Log.Warn("renmelia.Client.response.AarsopgoerelseListe = null");
                    }
                }

            }
            catch (FaultException fe)
            {
                // A service fault sets Error and adds fe.Message to ResultMsg after the header
                // text. The reply's SvarStruktur is added only when a response was already stored.
                Log.Error("Indberet, FaultException: " + fe);
                Error = true;
                ResultMsg += "Der opstod en fejl i indberetningen. " + StrErrorFraSkat + "Fejl: " + fe.Message + System.Environment.NewLine + System.Environment.NewLine;
                Log.Error("Der er problemer med at PersonSelvangivelseOpret_OType.Indberet (FaultException).  Error: " + fe.Message);
                printFaultException(fe);
                if (_response != null)
                {
                    ResultMsg += "Response: " + _response.HovedOplysningerSvar.SvarStruktur.ToString();
                    Mess.DebugShow(_response.HovedOplysningerSvar.SvarStruktur.ToString());
                    Log.Error("response != null");
                    Log.Error(_response.HovedOplysningerSvar.SvarStruktur.ToString());
                }
            }
            catch (MessageSecurityException u)
            {
                // A security failure sets Error. When its inner exception is a FaultException,
                // that fault's code, message and reason are logged too; ResultMsg is not extended
                // here.
                Log.Error("Indberet, MessageSecurityException: " + u);
                Error = true;
                printError(u);
                if (u.InnerException is FaultException)
                {
                    printFaultException((FaultException)u.InnerException);
                }
            }
            // After a caught exception this returns whatever _response held, which is null when
            // the service call itself threw.
            return _response;
        }

        /// <summary>
        /// Logs the code, message and reason of a fault; it changes no state.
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
        /// Writes data to path\Aarsopgoerelse_&lt;cpr&gt;_&lt;local time as yyyyMMddHHmmss&gt;.pdf,
        /// creating the folder first. Returns that file name, or an empty string when anything
        /// fails. The name uses the current local time, not the time argument.
        /// </summary>
        private String WritePdf(String cpr, DateTime time, byte[] data, String path)
        {
            Log.Info(string.Format("RenmeLiaClient.WritePdf (cpr: {0}, path: {1})", cpr, path));
            Log.Info(string.Format("request.HovedOplysninger.TransaktionTid: {0}", time));
            // Backslash separators are written literally, matching the log folder built in
            // CreateSelvangivelse.
            string target = string.Format("{0}\\Aarsopgoerelse_{1}_{2}.pdf", path, cpr, DateTime.Now.ToString("yyyyMMddHHmmss")); 
            try
            {
                // CreateDirectory does nothing when the folder already exists, and FileMode.Create
                // overwrites a file of the same name written within the same second.
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(target));
                FileStream fs = new FileStream(target, FileMode.Create, FileAccess.Write);
                fs.Write(data, 0, data.Length);
                fs.Close();
            }
            catch (Exception e)
            {
                string err = string.Format("Unable to save pdf file: {0}\nException: {1}", target, e.ToString());
                // On failure the error is logged and target is cleared, which Indberet reports as
                // a PDF that could not be saved.
                target = "";
                Log.Error(string.Format("RenmeLiaClient.WritePdf, Exception: " + err));
            }

            return target;
        }

        /// <summary>
        /// Looks at the personal income part of an annual statement and acts only when the after-AM
        /// wage amount is flagged as specified.
        /// </summary>
        private void ShowResult(PersonSelvangivelseOpret_OTypeAarsopgoerelseAarsopgoerelseData aarsopgoerelse, string resultMsg)
        {
            if (aarsopgoerelse.PersonligIndkomstStruktur != null)
            {
                PersonligIndkomstStrukturType pIndkomst = aarsopgoerelse.PersonligIndkomstStruktur;
                if (pIndkomst.PersonligIndkomstLoenIndkomstEfterAMBeloebSpecified )
                {
                    Log.Info(string.Format("Personlig indkomst: {0}", pIndkomst.PersonligIndkomstLoenIndkomstEfterAMBeloebSpecified));
                    resultMsg += string.Format("Personlig indkomst (efter AM): {0}", pIndkomst.PersonligIndkomstLoenIndkomstEfterAMBeloebSpecified);
                }
            }
        }

        /// <summary>
        /// Port name the base class uses for this service.
        /// </summary>
        protected override string GetPort()
        {
            return "PersonSelvangivelseOpretServicePort";
        }

    }

}
