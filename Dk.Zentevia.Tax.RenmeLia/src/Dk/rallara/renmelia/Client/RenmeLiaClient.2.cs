/*
 * Assembles a PersonSelvangivelseOpret request from a SkatKundeModel, sends it through a WCF
 * client, and turns the reply into a message text, an error flag and an optional PDF file on disk.
 * The constructor sets up the client with certificates and a logging endpoint behaviour.
 * CreateSelvangivelse must run before Indberet: it fills the shared request field and stores the
 * log folder that Indberet uses when it gets an empty path. Each section helper copies the model
 * fields marked Indberet into a BeloebFelter and removes the fields it maps to named elements.
 * Whatever numeric fields remain are sent as generic amount entries, and anything still unused is
 * logged as a warning. Indberet sends the request once, closes the client, gathers errors and
 * warnings into resultMsg and saves the first annual statement PDF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.IO;
using dk.rallara.PersonSelvangivelseOpret;
using dk.rallara.renmelia.Model;
using dk.rallara.renmelia.Properties;

namespace dk.rallara.renmelia.Client
{
    /// <summary>
    /// Each instance holds one request and one response, and Indberet closes the WCF client after
    /// its call, so a fresh instance is needed for every submission.
    /// </summary>
    class RenmeLiaClient : SKATClient
    {
        /// <summary>
        /// Indberet sets this to true when the reply lists an error or warning entry, or when it
        /// catches a fault or message-security exception. Nothing in this class sets it back to
        /// false, so after several calls it reflects all of them.
        /// </summary>
        public bool error;
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// client is created once in the constructor. request is filled by CreateSelvangivelse and
        /// read by Indberet, which takes the CPR and transaction time for the PDF from it. response
        /// holds the last reply and is also what Indberet returns.
        /// </summary>
        PersonSelvangivelseOpretServicePortTypeClient client;
        PersonSelvangivelseOpret_IType request;
        PersonSelvangivelseOpret_OType response;
        /// <summary>
        /// This header goes in front of the gathered messages whenever the reply lists any entries,
        /// and also when a fault is caught.
        /// </summary>
        string errorFraSKAT = "Nedenstående besked er sendt fra SKAT.\n\n";

        /// <summary>
        /// Holds the full path of the saved PDF after Indberet. It is empty if no PDF has been
        /// written yet or if saving failed. resultMsg gathers the user-facing text of the same call
        /// and is cleared at the start of each Indberet.
        /// </summary>
        public string pdf = "";
        public string resultMsg = "";

        public RenmeLiaClient(X509Certificate2 certificate, bool prod) : base(certificate, prod)
        {
            Log.Info("RenmeLiaClient.RenmeLiaClient (prod: " + prod + ")");

            // CreateCustomBinding and GetEndpointAddress come from the SKATClient base. The prod
            // flag chooses the production or test endpoint here, and the same flag chooses the
            // service certificate below, so both always refer to the same environment.
            client = new PersonSelvangivelseOpretServicePortTypeClient(CreateCustomBinding(), GetEndpointAddress(prod));
            
            // The certificate the caller passed to the base constructor is also the client
            // certificate for this service's messages.
            client.ClientCredentials.ClientCertificate.Certificate = certificate;
            client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.None;
            // The service-side certificate comes from the base helpers GetProdCert or GetTestCert.
            // It must match the endpoint chosen above, or the exchange with the other environment
            // will not line up.
            if (prod)
            {
                client.ClientCredentials.ServiceCertificate.DefaultCertificate = GetProdCert();
            }
            else
            {
                client.ClientCredentials.ServiceCertificate.DefaultCertificate = GetTestCert();
            }

            // Add wsdllogger
            MyEndpointBehavior wsdlLogger = new MyEndpointBehavior();
            // The behaviour is attached before any call is made, so it is in place for the single
            // call that Indberet makes. Its log name ties its output to this service.
            wsdlLogger.logName = "PersonSelvangivelseOpret";
            client.Endpoint.Behaviors.Add(wsdlLogger);
        }

        /// <summary>
        /// Builds the request without sending anything. cvrse becomes the reporter's SE number. cpr
        /// is used only to name the log folder, while the declarant's identifier in the request
        /// comes from model.Cpr. Each section helper returns null when the model has nothing to
        /// report for that section.
        /// </summary>
        public  void CreateSelvangivelse(string cvrse, string cpr, SkatKundeModel model, DateTime appStarted, string logPath)
        {
            Log.Info("CreateSelvangivelse (RenmeLiaClient.cs)");
            // The log folder is logPath\cpr\FromApp\appStarted, with the time formatted as
            // yyyyMMdd-HHmmss, so runs for the same person that start at different seconds go to
            // separate folders. The backslash separators are written in directly, so the result is
            // a Windows-style path.
            string webServiceLogDir = logPath + '\\' + cpr + '\\' + Settings.Default.FromApp + '\\' + appStarted.ToString("yyyyMMdd-HHmmss");
            // Storing the folder in the application settings lets Indberet fall back to it when it
            // is called with an empty path. The value is replaced on every build.
            Settings.Default.WebServiceLogDir = webServiceLogDir;
            Log.Info("WebServiceLogDir: " + webServiceLogDir);

            // A new request object replaces any earlier one, so building twice on one instance
            // keeps only the last build.
            request = new PersonSelvangivelseOpret_IType();

            // Each build gets a fresh transaction identifier and a fresh timestamp, so two builds
            // are never reported with the same identifier.
            request.HovedOplysninger = CreateHovedOplysninger();

            Log.Info("Angiver: " + model.Cpr);
            request.Angiver = CreateAngiver(model);

            Log.Info("Indberetter: " + cvrse);
            request.Indberetter = CreateIndberetter(cvrse);

            Log.Info("AarIdentifikator: " + model.Aar);
            // Aar is passed through as the model's text. Several helpers also run it through
            // Convert.ToInt16, so it must be numeric and fit in a 16-bit integer, or those helpers
            // throw.
            request.AarIdentifikator = model.Aar;

            // Every helper wraps its own array of Indberet-marked fields in a new BeloebFelter, so
            // removals in one helper do not affect the fields another helper reads. The model's
            // lists are left unchanged.
            request.Selvangivelse = CreateSelvangivelse(model);
            request.RegnskabAngivelseListe = CreateRegnskabAngivelser(model);
            request.EjendomAngivelseListe = CreateEjendomAngivelser(model);
            request.ServiceFradragAngivelseListe = CreateServicefradrag(model);
            request.SGStudielaanListe = CreateRenteudgiftSGStudielaanListe(model);
            request.StiftelseProvisionListe = CreateRenteudgiftStiftelseProvision(model);
            request.LaanMereEndToEjereListe = CreateRenteudgiftLaanMereEndToEjere(model);
            request.GaeldTilPrivatRenteUdgiftAngivelseListe = CreateRenteudgiftPrivatrente(model);
            request.AftaegtYdelseListe = CreateAftagtydelse(model);
            request.BoerneBidragAngivelseListe = CreateBoernebidrag(model);
            request.AegtefaelleBidragAngivelseListe = CreateAegtefaellebidrag(model);
        }

        private HovedOplysningerType CreateHovedOplysninger()
        {
            Log.Info("RenmeLiaClient.CreateHovedOplysninger");
            HovedOplysningerType ho = new HovedOplysningerType();
            // Guid.ToString() gives the 36-character hyphenated form, with groups of 8, 4, 4, 4
            // and 12 hex digits, and it differs on every call.
            ho.TransaktionIdentifikator = Guid.NewGuid().ToString();
            Log.Info("TransaktionIdentifikator: " + ho.TransaktionIdentifikator);
            ho.TransaktionTid = DateTime.UtcNow;
            // XmlSerializer writes a value-type member only when its ...Specified companion is
            // true. The same pattern decides, throughout this class, which optional dates, flags
            // and amounts go out; a value set without its flag is silently left out.
            ho.TransaktionTidSpecified = true;
            Log.Info("TransaktionTid: " + ho.TransaktionTid);
            return ho;
        }

        private PersonSelvangivelseOpret_ITypeAngiver CreateAngiver(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateAngiver");

            var ang = new PersonSelvangivelseOpret_ITypeAngiver
            {
                PersonCivilRegistrationIdentifier = model.Cpr
            };

            return ang;
        }

        private PersonSelvangivelseOpret_ITypeIndberetter CreateIndberetter(string cvr)
        {
            var ind = new PersonSelvangivelseOpret_ITypeIndberetter
            {
                VirksomhedSENummerIdentifikator = cvr
            };

            return ind;
        }

        /// <summary>
        /// Returns null when no top-level field is marked for reporting, and the request then
        /// carries no Selvangivelse element. Otherwise it removes the fields that are dropped or
        /// mapped to flags, then turns each remaining field into an amount entry. The removals must
        /// come before the amount loop, or those fields would be sent a second time as amounts.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeSelvangivelse CreateSelvangivelse(SkatKundeModel model)
        {
            Log.Info("CreateSelvangivelse - START");
            PersonSelvangivelseOpret_ITypeSelvangivelse selvangivelse = null;
            // Only fields with Indberet set are copied. felter therefore starts with exactly the
            // fields the user chose to report, and the Remove calls below shrink it from there.
            BeloebFelter felter = new BeloebFelter(model.Skatteyder.Selvangivelse.BeloebFelter.Where(felt => felt.Indberet).ToArray());

            if (felter.Count() == 0)
            {
                Log.Info("Ingen CreateSelvangivelses oplysninger at indberette");
                Log.Info("CreateSelvangivelse - SLUT");
                return null;
            }

            selvangivelse = new PersonSelvangivelseOpret_ITypeSelvangivelse();

            // These fields are taken out of this section and not sent from here. Removing them
            // keeps them out of the generic amount list built at the end of the method.
            felter.Remove("2119");
            felter.Remove("2120");
            felter.Remove("2121");
            felter.Remove("460");
            felter.Remove("411");
            felter.Remove("485");
            felter.Remove("131");

            // Field 134 holds a year. If it equals Aar, the this-year indicator is true and the
            // earlier-year indicator false; if it is smaller, the reverse holds. If it is larger,
            // both Specified flags are still true and both indicators keep their default false. A
            // result of zero or less sends neither flag.
            int year = felter.RemoveInt("134");
            if (year > 0)
            {
                selvangivelse.PersonSelvangivelseVirksomhedOphoerIndikatorSpecified = true;
                selvangivelse.PersonSelvangivelseVirksomhedOphoerTidligereIndikatorSpecified = true;

                if (year == Convert.ToInt16(model.Aar))
                {
                    // Hvis året som er indberettet passer med selvangivelsesåret, 
                    // så er dette år at der ophøres.
                    selvangivelse.PersonSelvangivelseVirksomhedOphoerIndikator = true;
                    selvangivelse.PersonSelvangivelseVirksomhedOphoerTidligereIndikator = false;
                }
                else if (year < Convert.ToInt16(model.Aar))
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

            // Contains is checked first because the Specified flag has to reflect whether the
            // field is present, while RemoveBool only yields the value. The second argument of
            // RemoveBool is "Ja" here.
            if (felter.Contains("155"))
            {
                selvangivelse.PersonSelvangivelseHenstandsbegaeringIndikatorSpecified = true;
                selvangivelse.PersonSelvangivelseHenstandsbegaeringIndikator = felter.RemoveBool("155", "Ja");
                Log.Info("155 PersonSelvangivelseHenstandsbegaeringIndikator: " + selvangivelse.PersonSelvangivelseHenstandsbegaeringIndikator);
            }
            else
            {
                selvangivelse.PersonSelvangivelseHenstandsbegaeringIndikatorSpecified = false;
            }

            // 184 is read as an integer and turned back into decimal text, so the comparison is on
            // the plain form of the number. Only 1 and 4 are passed on; any other result leaves
            // the code unset and it is not sent.
            int beskKode = felter.RemoveInt("184");
            string beskKodeStr = Convert.ToString(beskKode);
            if (beskKodeStr == "1" || beskKodeStr == "4")
            {
                selvangivelse.PersonSelvangivelseBeskatningsordningKode = beskKodeStr;
                Log.Info("184 PersonSelvangivelseBeskatningsordningKode: " + selvangivelse.PersonSelvangivelseBeskatningsordningKode);
            }

            if (felter.Contains("722"))
            {
                selvangivelse.PersonSelvangivelseFradragHelaarsomregningIndikatorSpecified = true;
                // Field 722 passes "9" as RemoveBool's second argument, not "Ja" as the
                // neighbouring flags do.
                selvangivelse.PersonSelvangivelseFradragHelaarsomregningIndikator = felter.RemoveBool("722", "9");
                Log.Info("722 PersonSelvangivelseFradragHelaarsomregningIndikator: " + selvangivelse.PersonSelvangivelseFradragHelaarsomregningIndikator);
            }
            else
            {
                selvangivelse.PersonSelvangivelseFradragHelaarsomregningIndikatorSpecified = false;
            }


            // "Skift" is a text key rather than a field number, but it is handled exactly like
            // 155: presence sets Specified, and the value comes from RemoveBool with "Ja".
            if (felter.Contains("Skift"))
            {
                selvangivelse.PersonSelvangivelseRevisorindberetningIndikatorSpecified = true;
                selvangivelse.PersonSelvangivelseRevisorindberetningIndikator = felter.RemoveBool("Skift", "Ja");
                Log.Info("Skift PersonSelvangivelseRevisorindberetningIndikator: " + selvangivelse.PersonSelvangivelseRevisorindberetningIndikator);
            }
            else
            {
                selvangivelse.PersonSelvangivelseRevisorindberetningIndikatorSpecified = false;
            }


            if (felter.Contains("129"))
            {
                selvangivelse.PersonSelvangivelseEjendomsoplysningAcceptIndikatorSpecified = true;
                // Fields 129 and 130 follow the same presence-then-value pattern. Their values
                // come out of felter, so they do not also appear as amounts.
                selvangivelse.PersonSelvangivelseEjendomsoplysningAcceptIndikator = felter.RemoveBool("129", "Ja");
                Log.Info("129 PersonSelvangivelseEjendomsoplysningAcceptIndikator: " + selvangivelse.PersonSelvangivelseEjendomsoplysningAcceptIndikator);
            }
            else
            {
                selvangivelse.PersonSelvangivelseEjendomsoplysningAcceptIndikatorSpecified = false;
            }


            if (felter.Contains("130"))
            {
                selvangivelse.PersonSelvangivelseEjendomsoplysningSupplementIndikatorSpecified = true;
                selvangivelse.PersonSelvangivelseEjendomsoplysningSupplementIndikator = felter.RemoveBool("130", "Ja");
                Log.Info("130 PersonSelvangivelseEjendomsoplysningSupplementIndikator: " + selvangivelse.PersonSelvangivelseEjendomsoplysningSupplementIndikator);
            }
            else
            {
                selvangivelse.PersonSelvangivelseEjendomsoplysningSupplementIndikatorSpecified = false;
            }

            bool hasVaerdier = false;
            // The array has one slot per remaining field. The three 485 keys in the switch keep
            // their slot but leave it null. Every other field is converted to an amount.
            var beloebsFelter = new PersonSelvangivelseOpret_ITypeSelvangivelseBeloebsfelt[felter.Count()];
            for (int i = 0; i < felter.Count(); i++)
            {
                switch (felter.Get(i).FeltNummer)
                {
                    // special fields which are already handled in CreateAegtefaelle etc.
                    case "485stu":
                    case "485stp":
                    case "485to":
                        break;
                    default:
                        // Convert.ToDecimal parses Rettet with the current culture and throws
                        // FormatException on text that is not a number, such as an empty string.
                        // For example, "1.250,50" gives 1250.50 only under a culture that uses a
                        // comma as decimal separator.
                        beloebsFelter[i] = CreateSelvangivelseBeloebsfelt(
                            felter.Get(i).FeltNummer,
                            Convert.ToDecimal(felter.Get(i).Rettet)
                        );
                        if (!hasVaerdier)
                        {
                            hasVaerdier = true;
                        }
                        break;
                }
                Log.Info("CreateSelvangivelseBeloebsfelt: " + i + " - " + felter.Get(i).FeltNummer + " - " + Convert.ToDecimal(felter.Get(i).Rettet));
            }
            // hasVaerdier records whether at least one amount was made. Without one,
            // BeloebsfeltListe stays unset and the section carries only its flags.
            if (hasVaerdier)
            {
                selvangivelse.BeloebsfeltListe = beloebsFelter;
            }

            Log.Info("CreateSelvangivelse - SLUT");
            return selvangivelse;
        }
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
        /// Produces one RegnskabAngivelse per company that has reportable fields, in model order,
        /// or null when there are none. The array is sized with CountFelterToIndberet. An entry is
        /// written for each company whose Indberet-filtered list is not empty, and j advances only
        /// when an entry is written.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeRegnskabAngivelse[] CreateRegnskabAngivelser(SkatKundeModel model)
        {
            Log.Info("CreateRegnskabAngivelser (virksomhed) - START");
            //Antal virksomheder med felter indsat
            var virksomheder = model.Skatteyder.Virksomheder;
            Int32 antalVirksomheder = virksomheder.Where(feltlist => feltlist.CountFelterToIndberet() > 0).Count();
            Boolean hasFelter = false;

            PersonSelvangivelseOpret_ITypeRegnskabAngivelse[] rpa = null;

            //Hvis der er virksomheder løbes igennem og indberetnings xml fyldes med alle data
            if (antalVirksomheder > 0)
            {
                rpa = new PersonSelvangivelseOpret_ITypeRegnskabAngivelse[antalVirksomheder];
                int j = 0;

                PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt[] bfa = null;
                //For hver virksomhed
                foreach (Virksomhed v in model.Skatteyder.Virksomheder)
                {
                    if (bfa != null)
                    {
                        bfa = null;
                    }
                    // A company whose filtered list is empty is skipped before its slot is
                    // created, so it takes no place in rpa.
                    var bf = new BeloebFelter(v.BeloebFelter.Where(felt => felt.Indberet).ToArray());
                    if (bf.Count() == 0)
                    {
                        Log.Info("Ingen RegnskabAngivelser at indberette");
                        continue;
                    }

                    //Der tildeles et nyt virksomheds object
                    Log.Info("VIRKSOMHEDSINDEX: " + (j + 1));
                    rpa[j] = new PersonSelvangivelseOpret_ITypeRegnskabAngivelse();

                    // Field 602 identifies the company. It is removed first so the identifier
                    // never ends up in the amount list.
                    BeloebFelt idBf = bf.Remove("602");

                    //check for cvr
                    if (idBf != null)
                    {

                        // A 602 value of exactly ten characters is sent as a CPR number; any other
                        // length is sent as an SE number. For example, a ten-character value gets
                        // PersonCivilRegistrationIdentifier and an eight-character value gets
                        // VirksomhedSENummerIdentifikator. When 602 is absent, no identifier is
                        // set.
                        if (idBf.Rettet.Length == 10)
                        {
                            rpa[j].Identifikator = new PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator();
                            rpa[j].Identifikator.ItemElementName = ItemChoiceType.PersonCivilRegistrationIdentifier;
                            rpa[j].Identifikator.Item = idBf.Rettet;

                            Log.Info("602 (cpr): " + rpa[j].Identifikator.Item);
                        }
                        else
                        {
                            //lav Identifikatoren virkosmhedCVR
                            rpa[j].Identifikator = new PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator();
                            rpa[j].Identifikator.ItemElementName = ItemChoiceType.VirksomhedSENummerIdentifikator;
                            rpa[j].Identifikator.Item = idBf.Rettet;

                            Log.Info("602 (senr): " + rpa[j].Identifikator.Item);
                        }
                    }

                    if (bf.Contains("603"))
                    {
                        // 603 supplies the indicator's value, but whether it is sent is decided by
                        // 604 just below, because that line overwrites the Specified flag.
                        rpa[j].RegnskabAngivelseOplysningsfritagelseIndikator = bf.RemoveBool("603", "Ja");
                        Log.Info("603 RegnskabAngivelseOplysningsfritagelseIndikator: " + rpa[j].RegnskabAngivelseOplysningsfritagelseIndikator);
                    }

                    int tempInt = bf.RemoveInt("604");
                    // ApFun.ValueSpecifid is given 604's integer and the list -1, 0. The reason
                    // code is written only when it returns true, and it goes out as the integer's
                    // decimal text.
                    rpa[j].RegnskabAngivelseOplysningsfritagelseIndikatorSpecified = ApFun.ValueSpecifid(tempInt, new int[] { -1, 0 });
                    Log.Info("604 RegnskabAngivelseOplysningsfritagelseIndikatorSpecified: " + rpa[j].RegnskabAngivelseOplysningsfritagelseIndikatorSpecified);
                    if (rpa[j].RegnskabAngivelseOplysningsfritagelseIndikatorSpecified)
                    {
                        rpa[j].RegnskabAngivelseOplysningsfritagelseAarsagKode = Convert.ToString(tempInt);
                        Log.Info("604 RegnskabAngivelseOplysningsfritagelseIndikatorSpecified: " + rpa[j].RegnskabAngivelseOplysningsfritagelseIndikatorSpecified);
                    }

                    string temp607 = bf.RemoveString("607");
   
                    // 607 counts only when its text is exactly "Ja"; any other text, or a missing
                    // field, makes the indicator false. In that case 608 is not taken out of bf,
                    // so if 608 is present it joins the amount list below.
                    rpa[j].RegnskabAngivelseRevisorbistandIndikator = (temp607 == "Ja");
                    Log.Info("607 RegnskabAngivelseRevisorbistandIndikator: " + rpa[j].RegnskabAngivelseRevisorbistandIndikator + " (" + temp607 + ")");
                    if (rpa[j].RegnskabAngivelseRevisorbistandIndikator)
                    {
                        tempInt = bf.RemoveInt("608");
                        rpa[j].RegnskabAngivelseRevisorbistandIndikatorSpecified = ApFun.ValueSpecifid(tempInt, new int[] { -1, 0 });
                        Log.Info("608 RegnskabAngivelseRevisorbistandIndikatorSpecified: " + rpa[j].RegnskabAngivelseRevisorbistandIndikatorSpecified);
                        if (rpa[j].RegnskabAngivelseRevisorbistandIndikatorSpecified)
                        {
                            rpa[j].RegnskabAngivelseRevisorbistandArtKode = Convert.ToString(tempInt);
                            Log.Info("608 RegnskabAngivelseRevisorbistandArtKode: " + rpa[j].RegnskabAngivelseRevisorbistandArtKode);
                        }
                    }

                    // 609 is written only when present. It passes through RemoveInt and goes out
                    // as the integer's text, so leading zeros are lost.
                    if (bf.Contains("609"))
                    {
                        rpa[j].RegnskabAngivelseRevisorerklaeringKode = Convert.ToString(bf.RemoveInt("609"));
                        Log.Info("609 RegnskabAngivelseRevisorerklaeringKode: " + rpa[j].RegnskabAngivelseRevisorerklaeringKode);
                    }

                    // 612 and 677 treat -1 from RemoveInt as no value. 612 is read without a
                    // Contains check and 677 with one, but both leave their code unset on -1.
                    int tempInt2 = bf.RemoveInt("612");
                    if (tempInt2 != -1)
                    {
                        rpa[j].RegnskabAngivelseRevisorforbeholdKode = Convert.ToString(tempInt2);
                        Log.Info("612 RegnskabAngivelseRevisorforbeholdKode: " + rpa[j].RegnskabAngivelseRevisorforbeholdKode);
                    }


                    if (bf.Contains("677"))
                    {
                        tempInt2 = bf.RemoveInt("677");
                        if (tempInt2 != -1)
                        {
                            rpa[j].RegnskabAngivelsePrivateAndeleArtKode = Convert.ToString(tempInt2);
                            Log.Info("677 RegnskabAngivelsePrivateAndeleArtKode: " + rpa[j].RegnskabAngivelsePrivateAndeleArtKode);
                        }
                    }
                    string temp697 = bf.RemoveString("697");
                    // 697 is sent only when it reads "Ja" or "Nej", and the indicator is then true
                    // for "Ja". Any other text leaves the flag unsent, but the field is still
                    // removed.
                    rpa[j].RegnskabAngivelseGaeldseftergivelseIndikatorSpecified = (temp697 == "Ja" || temp697 == "Nej");
                    Log.Info("697 RegnskabAngivelseGaeldseftergivelseIndikatorSpecified: " + rpa[j].RegnskabAngivelseGaeldseftergivelseIndikatorSpecified + " (" + temp697 + ")");
                    if (rpa[j].RegnskabAngivelseGaeldseftergivelseIndikatorSpecified)
                    {
                        rpa[j].RegnskabAngivelseGaeldseftergivelseIndikator = (temp697 == "Ja");
                        Log.Info("697 RegnskabAngivelseGaeldseftergivelseIndikator: " + rpa[j].RegnskabAngivelseGaeldseftergivelseIndikator);
                    }
                    // hasFelter is reset for each company, so amounts from one company cannot make
                    // another company's list attach.
                    hasFelter = false;
                    //En beløbsfelt array laves med længden af antal ikke tidligere indsat felter udover identifikator felterne
                    bfa = new PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt[bf.Count()];

                    //Alle felter sættes ind
                    for (int i = 0; i < bf.Count(); i++)
                    {
                        // Empty values are skipped and leave their slot null. Other values go
                        // through Convert.ToDecimal, which throws FormatException on text that is
                        // not a number.
                        if (bf.Get(i).Rettet != "")
                        {
                            bfa[i] = CreateRegnskabAngivelseBeloebsfelt(
                                bf.Get(i).FeltNummer,
                                Convert.ToDecimal(bf.Get(i).Rettet)
                            );

                            if (!hasFelter)
                            {
                                hasFelter = true;
                            }
                            Log.Info("CreateRegnskabAngivelseBeloebsfelt: " + i + " - " + bf.Get(i).FeltNummer + " - " + Convert.ToDecimal(bf.Get(i).Rettet));
                        }
                    }

                    // The list is attached only if at least one amount was made. bfa was allocated
                    // just above, so the null part of this test is always satisfied.
                    if (hasFelter && bfa != null)
                    {
                        rpa[j].BeloebsfeltListe = bfa;
                    }
                    // j moves on only here, after an entry has been filled, so skipped companies
                    // leave no gaps in the front part of rpa.
                    j++;
                }
                Log.Info("CreateRegnskabAngivelser (virksomhed) - SLUT");
            }
            return rpa;
        }

        /// <summary>
        /// Writes one warning per field still left in the collection, so anything a helper did not
        /// remove or map shows up in the log. It changes nothing, and an empty collection writes
        /// nothing.
        /// </summary>
        private void LogIkkeIndberettedebelob(BeloebFelter beloebFelter)
        {
            if (beloebFelter.Count() > 0)
            {
                {
                    BeloebFelt bf;

                    for (short i = 0; i < beloebFelter.Count(); i++)
                    {
                        bf = beloebFelter.Get(i);
                        Log.Warn("Beløbsfelt ikke brugt i wdsl kald: " + bf.FeltNummer + " " + bf.Rettet);
                    }
                }
            }
        }

        private PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt CreateRegnskabAngivelseBeloebsfelt(string felt, decimal beloeb)
        {
            Log.Info(String.Format("CreateRegnskabAngivelseBeloebsfelt \tFelt: {0} \tBeløb: {1} ", felt, beloeb));
            return new PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt
            {
                BlanketFeltNummerIdentifikator = felt,
                SelvangivelseFeltIndholdBeloeb = beloeb
            };
        }

        private PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator CreateRegnskabAngivelseIdentifikatorfelt(string felt, string value)
        {
            Log.Info("RenmeLiaClient.CreateRegnskabAngivelseBeloebsfelt");
            return new PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator
            {
                ItemElementName = ItemChoiceType.VirksomhedSENummerIdentifikator,
                Item = value
            };
        }

   
        /// <summary>
        /// Builds one ServiceFradragAngivelse per entry that has reportable fields, or returns null
        /// when there are none. The array size and the loop both use CountFelterToIndberet on the
        /// same entries, so j stays within the array.
        /// </summary>
        private ServiceFradragAngivelseStrukturType[] CreateServicefradrag(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateServicefradrag - START");

            var servicefradrag = model.Skatteyder.Servicefradrag;
            int antalServicefradrag = servicefradrag.Where(feltlist => feltlist.CountFelterToIndberet() > 0).Count();
            ServiceFradragAngivelseStrukturType[] sfa = null;

            if (antalServicefradrag > 0)
            {
                sfa = new ServiceFradragAngivelseStrukturType[antalServicefradrag];
                int j = 0;
                BeloebFelter bf;
                BeloebFelt boligTypeFelt;

                foreach (Servicefradrag sf in model.Skatteyder.Servicefradrag)
                {
                    bf = new BeloebFelter(sf.BeloebFelter.Where(felt => felt.Indberet).ToArray());
                    // 460b and 460cpr are removed before the skip test. For a skipped entry they
                    // therefore do not appear in the unused-field warnings, while its other fields
                    // do.
                    boligTypeFelt = bf.Remove("460b");
                    int selvangSavType = bf.RemoveInt("460cpr");
                    if (sf.CountFelterToIndberet() > 0)
                    {
                        sfa[j] = new ServiceFradragAngivelseStrukturType();

                        // 460cvr fills the seller text for every housing type, whether it ends up
                        // labelled as a CPR number, a CVR number or a foreign free-text name.
                        string servicefradragPartnerCvrNr = bf.RemoveString("460cvr");

                        //logik for Boligtype
                        if (boligTypeFelt != null)
                        {
                            sfa[j].BoligTypeValg = new ServiceFradragAngivelseStrukturTypeBoligTypeValg();

                            // Convert.ToInt16 throws on text that is not numeric. Values other
                            // than 1, 2 or 3 leave BoligTypeValg created but with no Item.
                            int BoligTypeFeltValue = Convert.ToInt16(boligTypeFelt.Rettet);

                            switch (BoligTypeFeltValue)
                            {
                                case 1:
                                    var boligTypeHelaarsbolig = new ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsbolig();

                                    var saelgerIDHelaarsbolig = new ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsboligSaelgerIdentifikationValg();
                                    saelgerIDHelaarsbolig.Item = servicefradragPartnerCvrNr;

                                    // 460cpr chooses the ItemElementName: 1 for a person and 2 for
                                    // a company, as the inline comments say. Any other value
                                    // leaves it unset while the Item text is still filled.
                                    switch (selvangSavType)
                                    {
                                        case 1: //Person som sælger boligen/svarenhedren som arbejdet er udført i
                                            saelgerIDHelaarsbolig.ItemElementName = ItemChoiceType3.PersonCivilRegistrationIdentifier;
                                            break;
                                        case 2: //Virksomhed som arbejdet er udført i
                                            saelgerIDHelaarsbolig.ItemElementName = ItemChoiceType3.VirksomhedCVRNummerIdentifikator;
                                            break;
                                        default:
                                            break;
                                    }

                                    boligTypeHelaarsbolig.SaelgerIdentifikationValg = saelgerIDHelaarsbolig;
                                    sfa[j].BoligTypeValg.Item = boligTypeHelaarsbolig;
                                  
                                    break;

                                case 2:
                                    var boligTypeFritidDK = new ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligDK();

                                    var saelgerIDFritidDK = new ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligDKSaelgerIdentifikationValg();

                                    saelgerIDFritidDK.Item = servicefradragPartnerCvrNr;

                                    switch (selvangSavType)
                                    {
                                        case 1: //Person som sælger boligen/svarenhedren som arbejdet er udført i
                                            saelgerIDFritidDK.ItemElementName = ItemChoiceType4.PersonCivilRegistrationIdentifier;
                                            break;
                                        case 2: //Virksomhed som arbejdet er udført i
                                            saelgerIDFritidDK.ItemElementName = ItemChoiceType4.VirksomhedCVRNummerIdentifikator;
                                            break;
                                        default:
                                            break;
                                    }

                                    boligTypeFritidDK.SaelgerIdentifikationValg = saelgerIDFritidDK;
                                    sfa[j].BoligTypeValg.Item = boligTypeFritidDK;

                                
                                    break;

                                case 3:
                                    var boligTypeFritidUdland = new ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligUdland();

                                    // For a foreign holiday home, the 460cvr text is sent as a
                                    // free-text company number or name, with no CPR/CVR choice.
                                    boligTypeFritidUdland.ServicefradragUdenlandskVirksomhedNummerEllerNavnText = servicefradragPartnerCvrNr;
                                    // 460udlejet passes "1" as RemoveBool's second argument.
                                    boligTypeFritidUdland.ServicefradragFritidsboligUdlejetIndikator = bf.RemoveBool("460udlejet", "1");

                                    sfa[j].BoligTypeValg.Item = boligTypeFritidUdland;
                                    break;

                                default:
   
                                    break;
                            }
                        }

                        // Converting to decimal and back normalises the text: "0150" becomes
                        // "150". An empty value is skipped, because Convert.ToDecimal throws on
                        // it. Both conversions use the current culture.
                        if (bf.Contains("460belob"))
                        {
                            string temp460Belob = bf.RemoveString("460belob");
                            if (temp460Belob != "")
                                sfa[j].ServicefradragAngivelseBeloeb = Convert.ToString(Convert.ToDecimal(temp460Belob));
                        }
                        // When RemoveDateTime returns null, DateTime.MinValue is sent, because
                        // this property is a plain DateTime with no Specified flag.
                        sfa[j].ServicefradragBetalingDato = bf.RemoveDateTime("460dato") ?? DateTime.MinValue;
                       
                        // Codes 1 to 5 map to fixed work-type texts. Any other value, or a missing
                        // field, leaves the code null.
                        string temp460T = bf.RemoveString("460type");
                        switch (temp460T)
                        {
                            case "1":
                                sfa[j].ServicefradragArbejdstypeKode = "RENPUDS";
                                break;
                            case "2":
                                sfa[j].ServicefradragArbejdstypeKode = "BØRNEPAS";
                                break;
                            case "3":
                                sfa[j].ServicefradragArbejdstypeKode = "HAVEARB";
                                break;
                            case "4":
                                sfa[j].ServicefradragArbejdstypeKode = "VEDLENER";
                                break;
                            case "5":
                                sfa[j].ServicefradragArbejdstypeKode = "VEDLIØVR";
                                break;
                            default:
                                break;
                        }

                        j++;
                    }
                    // Runs for every entry, including skipped ones, after all mapped fields have
                    // been removed, so only fields no branch used are reported.
                    LogIkkeIndberettedebelob(bf);
                }
            }
            Log.Info("RenmeLiaClient.CreateServicefradrag - SLUT");
            return sfa;
        }

        /// <summary>
        /// Collects the paid amount 485b of each interest entry whose 485type is "1". The array is
        /// sized by CountStudielaan, n indexes the array, and m is the position in the model list,
        /// used only in the log. Returns null when the count is zero.
        /// </summary>
        private decimal[] CreateRenteudgiftSGStudielaanListe(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateRenteudgiftSGStudielaanListe (renteudgifter) - START");
            var renteudgifter = model.Skatteyder.Renteudgifter;
            int antalRenteudgifter = renteudgifter.Where(feltlist => feltlist.CountStudielaan() > 0).Count();
            decimal[] sga = null;

            if (antalRenteudgifter > 0)
            {
                sga = new decimal[antalRenteudgifter];
                int m = 0;
                int n = 0;
                foreach (Renteudgift ru in model.Skatteyder.Renteudgifter)
                {
                    // Both fields are looked up directly on the model entry with FindBeloebFelt.
                    // The entry is used only when both exist and the type text matches.
                    var type = ru.FindBeloebFelt("485type");
                    var betalt = ru.FindBeloebFelt("485b");

                    if (type != null && type.Rettet == "1" && betalt != null)
                    {
                        // Convert.ToDecimal throws FormatException on text that is not a number,
                        // and it reads the separators of the current culture.
                        sga[n] = Convert.ToDecimal(betalt.Rettet);
                        Log.Info("485 RenteudgiftSGStudielaan : " + n + " (renteudgift idx: " + m + "): " + sga[n]);
                        n++;
                    }
                    m++;
                }
            }
            Log.Info("RenmeLiaClient.CreateRenteudgiftSGStudielaanListe (renteudgifter) - SLUT");
            return sga;
        }

        /// <summary>
        /// Uses the same pattern as the student-loan list, with 485type "2" and
        /// CountStiftelseProvision sizing the array.
        /// </summary>
        private decimal[] CreateRenteudgiftStiftelseProvision(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateRenteudgiftStiftelseProvision (renteudgifter) - START");
            var renteudgifter = model.Skatteyder.Renteudgifter;
            int antalRenteudgifter = renteudgifter.Where(feltlist => feltlist.CountStiftelseProvision() > 0).Count();
            decimal[] sfa = null;

            if (antalRenteudgifter > 0)
            {
                sfa = new decimal[antalRenteudgifter];
                int m = 0;
                int n = 0;
                foreach (Renteudgift ru in model.Skatteyder.Renteudgifter)
                {
                    var type = ru.FindBeloebFelt("485type");
                    var betalt = ru.FindBeloebFelt("485b");

                    if (type != null && type.Rettet == "2" && betalt != null)
                    {
                        sfa[n] = Convert.ToDecimal(betalt.Rettet);
                        Log.Info("485 RenteudgiftStiftelseProvision : " + n + " (renteudgift idx: " + m + "): " + sfa[n]);
                        n++;
                    }
                    m++;
                }
            }
            Log.Info("RenmeLiaClient.CreateRenteudgiftStiftelseProvision (renteudgifter) - SLUT");
            return sfa;
        }

        /// <summary>
        /// Uses the same pattern as the student-loan list, with 485type "3" and CountLaanMedToEjere
        /// sizing the array.
        /// </summary>
        private decimal[] CreateRenteudgiftLaanMereEndToEjere(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateRenteudgiftLaanMereEndToEjere (renteudgifter) - START");
            var renteudgifter = model.Skatteyder.Renteudgifter;
            int antalRenteudgifter = renteudgifter.Where(feltlist => feltlist.CountLaanMedToEjere() > 0).Count();
            decimal[] sfa = null;

            if (antalRenteudgifter > 0)
            {
                sfa = new decimal[antalRenteudgifter];
                int m = 0;
                int n = 0;
                foreach (Renteudgift ru in model.Skatteyder.Renteudgifter)
                {
                    var type = ru.FindBeloebFelt("485type");
                    var betalt = ru.FindBeloebFelt("485b");

                    if (type != null && type.Rettet == "3" && betalt != null)
                    {
                        sfa[n] = Convert.ToDecimal(betalt.Rettet);
                        Log.Info("485 RenteudgiftLaanMereEndToEjere : " + n + " (renteudgift idx: " + m + "): " + sfa[n]);
                        n++;
                    }
                    m++;
                }
            }
            Log.Info("RenmeLiaClient.CreateRenteudgiftLaanMereEndToEjere (renteudgifter) - SLUT");
            return sfa;
        }

        /// <summary>
        /// Entries whose 485type is "4" become a private-debt item with an amount and a creditor.
        /// The creditor is chosen in this order: 485cpr, then 485cvr, then a non-CPR person built
        /// from name, address and country fields. Returns null when no entry passes
        /// CountGaeldTilPrivate.
        /// </summary>
        private GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType[] CreateRenteudgiftPrivatrente(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateRenteudgiftPrivatrente (renteudgift) - START");
            var renteudgifter = model.Skatteyder.Renteudgifter;
            int antalRenteudgifter = renteudgifter.Where(feltlist => feltlist.CountGaeldTilPrivate() > 0).Count();
            GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType[] sfa = null;

            if (antalRenteudgifter > 0)
            {
                sfa = new GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType[antalRenteudgifter];
                int j = 0;
                foreach (Renteudgift ru in model.Skatteyder.Renteudgifter)
                {
                    var ru_type = ru.FindBeloebFelt("485type");
                    if (ru_type != null && ru_type.Rettet == "4")
                    {
                        // Only the Indberet-marked fields are copied here, so the creditor details
                        // below come solely from fields chosen for reporting.
                        var bf = new BeloebFelter(ru.BeloebFelter.Where(felt => felt.Indberet).ToArray());
                        sfa[j] = new GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType();

                        // RemoveDecimal takes 485b out first, so bf.Count() below counts only the
                        // fields that could describe the creditor.
                        if (bf.Contains("485b"))
                        {
                            sfa[j].RenteUdgiftAndenGaeldGaeldTilPrivatBeloeb = bf.RemoveDecimal("485b");
                            Log.Info("485b RenteUdgiftAndenGaeldGaeldTilPrivatBeloeb: " + sfa[j].RenteUdgiftAndenGaeldGaeldTilPrivatBeloeb);
                        }

                        // The creditor block is built only when other fields remain; otherwise
                        // KreditorIdentifikationValg stays null.
                        if (bf.Count() > 0)
                        {
                            GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg kreditor = new GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg();
                            if (bf.Contains("485cpr"))
                            {
                                kreditor.Item = bf.RemoveString("485cpr");
                                kreditor.ItemElementName = ItemChoiceType5.PersonCivilRegistrationIdentifier;
                                Log.Info("485cpr : " + kreditor.Item);
                            }
                            else if (bf.Contains("485cvr"))
                            {

                                kreditor.Item = bf.RemoveString("485cvr");
                                kreditor.ItemElementName = ItemChoiceType5.VirksomhedCVRNummerIdentifikator;
                                Log.Info("485cvr : " + kreditor.Item);
                            }
                            else if (bf.Count() > 0)
                            {
                                Log.Info("485: NonCPRPerson");
                                GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValgNonCPRPerson noncpr = new GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValgNonCPRPerson();
                                if (bf.Contains("485f"))
                                {
                                    string name = bf.RemoveString("485f");
                                    // The name is split at its last space. "Ab Cd Ef" gives
                                    // spacePos 5, given name "Ab Cd" and surname "Ef". With no
                                    // space (-1), or a space at index 0 or 1 as in "A B", the
                                    // whole text becomes the given name and the surname stays
                                    // null.
                                    int spacePos = name.LastIndexOf(' ');
                                    if (spacePos <= 1)
                                    {
                                        noncpr.PersonGivenName = name;
                                    }
                                    else
                                    {
                                        noncpr.PersonGivenName = name.Substring(0, spacePos);
                                        noncpr.PersonSurnameName = name.Substring(spacePos + 1);
                                    }
                                    Log.Info("485f PersonGivenName: " + noncpr.PersonGivenName);
                                    Log.Info("485f PersonSurnameName: " + noncpr.PersonSurnameName);
                                }
                                // The four address lines are assigned whether or not their fields
                                // exist, so a missing line sends whatever RemoveString returns for
                                // it.
                                noncpr.PostalAddressFirstLineText = bf.RemoveString("485a1");
                                Log.Info("485a1 PostalAddressFirstLineText: " + noncpr.PostalAddressFirstLineText);
                                noncpr.PostalAddressSecondLineText = bf.RemoveString("485a2");
                                Log.Info("485a2 PostalAddressSecondLineText: " + noncpr.PostalAddressSecondLineText);
                                noncpr.PostalAddressThirdLineText = bf.RemoveString("485a3");
                                Log.Info("485a3 PostalAddressThirdLineText: " + noncpr.PostalAddressThirdLineText);
                                noncpr.PostalAddressFourthLineText = bf.RemoveString("485a4");
                                Log.Info("485a4 PostalAddressFourthLineText: " + noncpr.PostalAddressFourthLineText);
                                if (bf.Contains("485land"))
                                {
                                    noncpr.CountryIdentificationCode = new CountryIdentificationCodeType
                                    {
                                        Value = bf.RemoveString("485land")
                                    };
                                }
                                kreditor.Item = noncpr;
                                kreditor.ItemElementName = ItemChoiceType5.NonCPRPerson;
                            }
                            
                            sfa[j].KreditorIdentifikationValg = kreditor;
                        }
                        // Leftover fields are logged as unused. These include 485type whenever it
                        // was marked for reporting, because it is never removed here.
                        LogIkkeIndberettedebelob(bf);
                        j++;
                    }
                }
            }
            Log.Info("RenmeLiaClient.CreateRenteudgiftPrivatrente - SLUT");
            return sfa;
        }

        /// <summary>
        /// Collects the paid amounts 411betalt of maintenance entries whose 411bt is "3" and that
        /// have at least one CountAftaegtydelser field. Returns null when there are none. n is both
        /// the array index and the count of amounts written.
        /// </summary>
        private decimal[] CreateAftagtydelse(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateAftagtydelse (underholdsbidrag) - START");
            var underholdsbidrag = model.Skatteyder.Underholdsbidrag;
            int antalUnderholdsbidrag = underholdsbidrag.Where(feltlist => feltlist.CountAftaegtydelser() > 0).Count();
            decimal[] ay = null;

            if (antalUnderholdsbidrag > 0)
            {
                ay = new decimal[antalUnderholdsbidrag];
                int m = 0;
                int n = 0;
                foreach (Underholdsbidrag ub in model.Skatteyder.Underholdsbidrag)
                {
                    var underholdstype = ub.FindBeloebFelt("411bt");
                    var betalt = ub.FindBeloebFelt("411betalt");

                    // An entry is used only when the type, the paid field and the count test all
                    // hold. Convert.ToDecimal on the paid text throws if it is not numeric.
                    if (underholdstype != null && underholdstype.Rettet == "3" && betalt != null && ub.CountAftaegtydelser() > 0)
                    {
                        Log.Info("411 Aftaegtydelse : " + n + " (underhold idx: " + m + ")");
                        ay[n] = Convert.ToDecimal(betalt.Rettet);
                        Log.Info("411 Betalt: " + ay[n]);
                        n++;
                    }
                }
            }
            Log.Info("RenmeLiaClient.CreateAftagtydelse (underholdsbidrag) - SLUT");
            return ay;
        }

        /// <summary>
        /// Entries whose 411bt is "1" become a BoerneBidrag item: the child's identity comes from
        /// 411cpr or from a non-CPR block, followed by one period choice. Returns null when no
        /// entry passes CountBoernebidrag.
        /// </summary>
        private BoerneBidragAngivelseStrukturType[] CreateBoernebidrag(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateBoernebidrag (underholdsbidrag) - START");
            var underholdsbidrag = model.Skatteyder.Underholdsbidrag;
            int antalUnderholdsbidrag = underholdsbidrag.Where(feltlist => feltlist.CountBoernebidrag() > 0).Count();
            BoerneBidragAngivelseStrukturType[] bba = null;

            if (antalUnderholdsbidrag > 0)
            {
                bba = new BoerneBidragAngivelseStrukturType[antalUnderholdsbidrag];
                int m = 0;
                int n = 0;
                foreach (Underholdsbidrag ub in model.Skatteyder.Underholdsbidrag)
                {
                    var ub_type = ub.FindBeloebFelt("411bt");
                    if (ub_type != null && ub_type.Rettet == "1" && ub.CountBoernebidrag() > 0)
                    {
                        Log.Info("411 Børnebidrag : " + n + " (underhold idx: " + m + ")");
                        bba[n] = new BoerneBidragAngivelseStrukturType();
                        var bf = new BeloebFelter(ub.BeloebFelter.Where(felt => felt.Indberet).ToArray());
                        // 411bt is removed so it neither counts toward bf.Count() nor shows up in
                        // the unused-field warnings.
                        bf.RemoveInt("411bt");
                        if (bf.Count() > 0)
                        {
                            bba[n].BarnIdentifikationValg = new BoerneBidragAngivelseStrukturTypeBarnIdentifikationValg();
                            // With 411cpr present, the CPR text is the Item. Otherwise a non-CPR
                            // child is built from name, birth date, address lines and country.
                            if (bf.Contains("411cpr"))
                            {
                                bba[n].BarnIdentifikationValg.Item = bf.RemoveString("411cpr");
                                Log.Info("411cpr: " + bba[n].BarnIdentifikationValg.Item);
                            }
                            else
                            {
                                BoerneBidragAngivelseStrukturTypeBarnIdentifikationValgNonCPRNummer NonCPR = new BoerneBidragAngivelseStrukturTypeBarnIdentifikationValgNonCPRNummer();
                                if (bf.Contains("411f"))
                                {
                                    string name = bf.RemoveString("411f");
                                    // The name is split the same way as the creditor name: at the
                                    // last space, keeping the whole text as given name when that
                                    // space is missing or sits at index 0 or 1.
                                    int spacePos = name.LastIndexOf(' ');
                                    if (spacePos <= 1)
                                    {
                                        NonCPR.PersonGivenName = name;
                                    }
                                    else
                                    {
                                        NonCPR.PersonGivenName = name.Substring(0, spacePos);
                                        NonCPR.PersonSurnameName = name.Substring(spacePos + 1);
                                    }
                                    Log.Info("411f PersonGivenName: " + NonCPR.PersonGivenName);
                                    Log.Info("411f PersonSurnameName: " + NonCPR.PersonSurnameName);
                                }
                                // A missing birth date is sent as DateTime.MinValue.
                                NonCPR.BirthDate = bf.RemoveDateTime("411fod") ?? DateTime.MinValue;
                                Log.Info("411for BirthDate: " + NonCPR.BirthDate);
                                NonCPR.PostalAddressFirstLineText = bf.RemoveString("411a1");
                                Log.Info("411a1 PostalAddressFirstLineText: " + NonCPR.PostalAddressFirstLineText);
                                NonCPR.PostalAddressSecondLineText = bf.RemoveString("411a2");
                                Log.Info("411a2 PostalAddressSecondLineText: " + NonCPR.PostalAddressSecondLineText);
                                NonCPR.PostalAddressThirdLineText = bf.RemoveString("411a3");
                                Log.Info("411a3 PostalAddressThirdLineText: " + NonCPR.PostalAddressThirdLineText);
                                NonCPR.PostalAddressFourthLineText = bf.RemoveString("411a4");
                                Log.Info("411a4 PostalAddressFourthLineText: " + NonCPR.PostalAddressFourthLineText);
                                if (bf.Contains("411land"))
                                {
                                    NonCPR.CountryIdentificationCode = new CountryIdentificationCodeType
                                                                           {
                                                                               Value = bf.RemoveString("411land")
                                                                           };
                                }

                                bba[n].BarnIdentifikationValg.Item = NonCPR;
                            }

                            BoerneBidragAngivelseStrukturTypePeriodeValg boerneBidragPeriodeVaelg = new BoerneBidragAngivelseStrukturTypePeriodeValg();
                            // All three period flags are removed up front, so none is left over.
                            // If several are true, en wins over hel and hel over del. If none is
                            // true, PeriodeValg is attached with no Item.
                            bool en = bf.RemoveBool("411en", "Ja");
                            bool hel = bf.RemoveBool("411hel", "Ja");
                            bool del = bf.RemoveBool("411del", "Ja");
                            if (en)
                            {
                                // Object initialisers run in written order, so each Contains is
                                // read before the RemoveDecimal on the same field. Swapping a pair
                                // would test a field that had already been taken out. A missing
                                // field's RemoveDecimal result is still assigned, but its
                                // Specified flag keeps it out of the XML.
                                var boerneBidragsDaabEnkeltBeloebValg = new BoerneBidragAngivelseStrukturTypePeriodeValgEngangsbeloeb
                                {
                                    UnderholdBoerneBidragBeloebDaabBeloebSpecified = bf.Contains("411daab"),
                                    UnderholdBoerneBidragBeloebDaabBeloeb = bf.RemoveDecimal("411daab"),
                                    UnderholdBoerneBidragBeloebKonfirmationBeloebSpecified = bf.Contains("411konf"),
                                    UnderholdBoerneBidragBeloebKonfirmationBeloeb = bf.RemoveDecimal("411konf")
                                };
                                Log.Info("411en Engangsbeløb: " + boerneBidragsDaabEnkeltBeloebValg.UnderholdBoerneBidragBeloebDaabBeloeb);
                                Log.Info("411daab UnderholdBoerneBidragBeloebDaabBeloeb: " + boerneBidragsDaabEnkeltBeloebValg.UnderholdBoerneBidragBeloebDaabBeloeb);
                                Log.Info("411konf UnderholdBoerneBidragBeloebKonfirmationBeloeb: " + boerneBidragsDaabEnkeltBeloebValg.UnderholdBoerneBidragBeloebKonfirmationBeloeb);
                                boerneBidragPeriodeVaelg.Item = boerneBidragsDaabEnkeltBeloebValg;
                            }
                            else if (hel)
                            {
                                Log.Info("411hel Helårsbeløb");
                                var boerneBidragHelaar = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaret();
                                var boerneBidragsBetalingsSaadanValg = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValg();
                                // The contribution types are tried in the order norm, npct, paft.
                                // Because of else-if, a later flag is not removed once an earlier
                                // one is true, so it stays in bf and is logged as unused. If none
                                // is true, BidragTypeValg has no Item.
                                if (bf.RemoveBool("411norm", "Ja"))
                                {
                                    var boerneBidragNormalHelAar = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgNormalBidrag
                                    {
                                        DummyMarkeringIndikator = true
                                    };
                                    boerneBidragsBetalingsSaadanValg.Item = boerneBidragNormalHelAar;
                                    Log.Info("411norm Normalbidrag");
                                }
                                else if (bf.RemoveBool("411npct", "Ja"))
                                {
                                    // 411pct goes out as the decimal's text in the current
                                    // culture, so 12.5 becomes "12.5" or "12,5" depending on the
                                    // decimal separator.
                                    var boerneBidragNormalHelAarPct = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgNormalBidragMedTillaeg
                                    {
                                        UnderholdBoerneBidragNormalbidragProcentTillaegProcent = Convert.ToString(bf.RemoveDecimal("411pct"))
                                    };
                                    boerneBidragsBetalingsSaadanValg.Item = boerneBidragNormalHelAarPct;
                                    Log.Info("411npct Normalbidrag + pcttillæg: " + boerneBidragNormalHelAarPct.UnderholdBoerneBidragNormalbidragProcentTillaegProcent);
                                }
                                else if (bf.RemoveBool("411paft", "Ja"))
                                {
                                    var boerneBidragHelAarMdEfterAftale = new BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgBeloebEfterAftale
                                    {
                                        UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb = bf.RemoveDecimal("411md")
                                    };
                                    boerneBidragsBetalingsSaadanValg.Item = boerneBidragHelAarMdEfterAftale;
                                    Log.Info("411paft Privat aftale (md): " + boerneBidragHelAarMdEfterAftale.UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb);
                                }
                                boerneBidragHelaar.BidragTypeValg = boerneBidragsBetalingsSaadanValg;
                                boerneBidragPeriodeVaelg.Item = boerneBidragHelaar;
                            }
                            else if (del)
                            {
                                Log.Info("411del Delårsbeløb");
                                // A missing start date defaults to 1 January of the income year in
                                // Aar, and a missing end date to 31 December. An unset part-year
                                // period therefore covers the whole year.
                                var year = Convert.ToInt16(model.Aar);
                                var boerneBidragDelaar = new BoerneBidragAngivelseStrukturTypePeriodeValgPeriode();
                                var startDate = bf.RemoveDateTime("411st") ?? new DateTime(year, 1, 1);
                                boerneBidragDelaar.UnderholdBoerneBidragDaekningPeriodeStartDato = startDate;
                                Log.Info("411st Børnebidrag start dato: " + boerneBidragDelaar.UnderholdBoerneBidragDaekningPeriodeStartDato);
                                var endDate = bf.RemoveDateTime("411sl") ?? new DateTime(year, 12, 31);
                                boerneBidragDelaar.UnderholdBoerneBidragDaekningPeriodeSlutDato = endDate;
                                Log.Info("411st Børnebidrag slut dato: " + boerneBidragDelaar.UnderholdBoerneBidragDaekningPeriodeSlutDato);
                                // The part-year branch tries the same three contribution types in
                                // the same order as the whole-year branch, but it uses the
                                // period-specific types.
                                var boerneBidragsBetalingsSaadanValg = new BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValg();
                                if (bf.RemoveBool("411norm", "Ja"))
                                {
                                    var boerneBidragNormalDelAar = new BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidrag
                                    {
                                        DummyMarkeringIndikator = true
                                    };
                                    boerneBidragsBetalingsSaadanValg.Item = boerneBidragNormalDelAar;
                                    Log.Info("411norm Normalbidrag");
                                }
                                else if (bf.RemoveBool("411npct", "Ja"))
                                {
                                    BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidragMedTillaeg boerneBidragNormalDelAarPct =
                                        new BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidragMedTillaeg();
                                    boerneBidragNormalDelAarPct.UnderholdBoerneBidragNormalbidragProcentTillaegProcent = Convert.ToString(bf.RemoveDecimal("411pct"));
                                    boerneBidragsBetalingsSaadanValg.Item = boerneBidragNormalDelAarPct;
                                    Log.Info("411npct Normalbidrag + pcttillæg: " + boerneBidragNormalDelAarPct.UnderholdBoerneBidragNormalbidragProcentTillaegProcent);
                                }
                                else if (bf.RemoveBool("411paft", "Ja"))
                                {
                                    var boerneBidragDelAarMdEfterAftale = new BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgBeloebEfterAftale
                                    {
                                        UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb = bf.RemoveDecimal("411md")
                                    };
                                    boerneBidragsBetalingsSaadanValg.Item = boerneBidragDelAarMdEfterAftale;
                                    Log.Info("411paft Privat aftale (md): " + boerneBidragDelAarMdEfterAftale.UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb);
                                }
                                boerneBidragDelaar.BidragTypeValg = boerneBidragsBetalingsSaadanValg;
                                boerneBidragPeriodeVaelg.Item = boerneBidragDelaar;
                            }
                            bba[n].PeriodeValg = boerneBidragPeriodeVaelg;
                        }
                        LogIkkeIndberettedebelob(bf);
                        // n advances for each entry whose type matched, whether or not any details
                        // were left to fill in.
                        n++;
                    }
                    m++;
                }
            }
            Log.Info("RenmeLiaClient.CreateBoernebidrag (underholdsbidrag) - SLUT");
            return bba;
        }

        void SetDato(DateTime webservicedate, BeloebFelter beloebFelter, string name, string logtxt)
        {
            DateTime tempDate;
            tempDate = beloebFelter.RemoveDateTime(name) ?? DateTime.MinValue;
            if (tempDate != DateTime.MinValue)
            {
                webservicedate = tempDate;
                Log.Info(logtxt + ": " + tempDate);
            }
        }
        /// <summary>
        /// Entries whose 411bt is "2" become a spouse-support item with a monthly amount, a period
        /// and the spouse's identity. The period falls back to the whole income year, the same way
        /// as part-year child support. Returns null when no entry passes CountAegtefaellebidrag.
        /// </summary>
        private AegtefaelleBidragAngivelseStrukturType[] CreateAegtefaellebidrag(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateAegtefaellebidrag (underholdsbidrag) - START");
            var underholdsbidrag = model.Skatteyder.Underholdsbidrag;
            int antalUnderholdsbidrag = underholdsbidrag.Where(feltlist => feltlist.CountAegtefaellebidrag() > 0).Count();
            AegtefaelleBidragAngivelseStrukturType[] aba = null;

            if (antalUnderholdsbidrag > 0)
            {
                aba = new AegtefaelleBidragAngivelseStrukturType[antalUnderholdsbidrag];
                int m = 0;
                int n = 0;
                foreach (Underholdsbidrag ub in model.Skatteyder.Underholdsbidrag)
                {
                    var ub_type = ub.FindBeloebFelt("411bt");
                    if (ub_type != null && ub_type.Rettet == "2" && ub.CountAegtefaellebidrag() > 0)
                    {
                        Log.Info("411 Ægtefællebidrag : " + n + " (underhold idx: " + m + ")");
                        aba[n] = new AegtefaelleBidragAngivelseStrukturType();
                        var bf = new BeloebFelter(ub.BeloebFelter.Where(felt => felt.Indberet).ToArray());
                        bf.RemoveInt("411bt");
                        if (bf.Count() > 0)
                        {
                            // 411md is read without a presence check, so a missing monthly amount
                            // sends whatever RemoveDecimal returns for it.
                            aba[n].UnderholdAEgtefaelleBidragMaanedligBeloeb = bf.RemoveDecimal("411md");
                            Log.Info("411md Ægtefællebidrag (md): " + aba[n].UnderholdAEgtefaelleBidragMaanedligBeloeb);

                            int year = Convert.ToInt16(model.Aar);
                            DateTime startDate = bf.RemoveDateTime("411st") ?? new DateTime(year, 1, 1);
                            aba[n].UnderholdAEgtefaelleBidragPeriodeStartDato = startDate;
                            Log.Info("411ust Ægtefællebidrag start dato: " + aba[n].UnderholdAEgtefaelleBidragPeriodeStartDato);

                            DateTime endDate = bf.RemoveDateTime("411sl") ?? new DateTime(year, 12, 31);
                            aba[n].UnderholdAEgtefaelleBidragPeriodeSlutDato = endDate;
                            Log.Info("411ust Ægtefællebidrag slut dato: " + aba[n].UnderholdAEgtefaelleBidragPeriodeSlutDato);

                            AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValg aegt = new AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValg();
                            // 411cprk chooses between the CPR number and a non-CPR block. When
                            // RemoveBool gives false and no other field remains, aegt is attached
                            // with no Item.
                            bool isCpr = bf.RemoveBool("411cprk", "Ja");
                            if (isCpr)
                            {
                                aegt.Item = bf.RemoveString("411cpr");
                                Log.Info("411cpr : " + aegt.Item);
                            }
                            else if (bf.Count() > 0)
                            {
                                Log.Info("411 Ægtefælle: NonCPRPerson");
                                AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValgNonCPRPerson NonCPRPerson = new AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValgNonCPRPerson();
                                if (bf.Contains("411f"))
                                {
                                    string name = bf.RemoveString("411f");
                                    int spacePos = name.LastIndexOf(' ');
                                    if (spacePos <= 1)
                                    {
                                        NonCPRPerson.PersonGivenName = name;
                                    }
                                    else
                                    {
                                        NonCPRPerson.PersonGivenName = name.Substring(0, spacePos);
                                        NonCPRPerson.PersonSurnameName = name.Substring(spacePos + 1);
                                    }
                                    Log.Info("411f PersonGivenName: " + NonCPRPerson.PersonGivenName);
                                    Log.Info("411f PersonSurnameName: " + NonCPRPerson.PersonSurnameName);
                                }
                                NonCPRPerson.BirthDate = bf.RemoveDateTime("411fod") ?? DateTime.MinValue;
                                Log.Info("411for BirthDate: " + NonCPRPerson.BirthDate);
                                NonCPRPerson.PostalAddressFirstLineText = bf.RemoveString("411a1");
                                Log.Info("411a1 PostalAddressFirstLineText: " + NonCPRPerson.PostalAddressFirstLineText);
                                NonCPRPerson.PostalAddressSecondLineText = bf.RemoveString("411a2");
                                Log.Info("411a2 PostalAddressSecondLineText: " + NonCPRPerson.PostalAddressSecondLineText);
                                NonCPRPerson.PostalAddressThirdLineText = bf.RemoveString("411a3");
                                Log.Info("411a3 PostalAddressThirdLineText: " + NonCPRPerson.PostalAddressThirdLineText);
                                NonCPRPerson.PostalAddressFourthLineText = bf.RemoveString("411a4");
                                Log.Info("411a4 PostalAddressFourthLineText: " + NonCPRPerson.PostalAddressFourthLineText);
                                if (bf.Contains("411land"))
                                {
                                    NonCPRPerson.CountryIdentificationCode = new CountryIdentificationCodeType
                                    {
                                        scheme = _CountryIdentificationSchemeType.iso3166alpha2,
                                        Value = bf.RemoveString("411land")
                                    };
                                }
                                aegt.Item = NonCPRPerson;
                            }
                            aba[n].AegtefaelleIdentifikationValg = aegt;
                        }
                        LogIkkeIndberettedebelob(bf);
                        n++;
                    }
                    m++;
                }
            }
            Log.Info("RenmeLiaClient.CreateAegtefaellebidrag (underholdsbidrag) - SLUT");
            return aba;
        }


        /// <summary>
        /// Converts a percent into a fraction: 25 becomes 0.25 and 12.5 becomes 0.125. Decimal
        /// division keeps these exact.
        /// </summary>
        private Decimal FormatPct(Decimal number)
        {
            return (number / 100);
        }

        /// <summary>
        /// Builds one EjendomAngivelse per property with reportable fields, or returns null when
        /// there are none. For each property, the location fields choose between a Danish, a
        /// registered foreign and an unregistered foreign identification. Named values are then
        /// mapped with their Specified flags, and whatever remains becomes amount entries.
        /// </summary>
        private PersonSelvangivelseOpret_ITypeEjendomAngivelse[] CreateEjendomAngivelser(SkatKundeModel model)
        {
            Log.Info("RenmeLiaClient.CreateEjendomAngivelser - START");

            //Antal ejendomme med felter indsat
            var ejendomme = model.Skatteyder.Ejendomme;
            int antalEjendomme = ejendomme.Where(feltlist => feltlist.CountFelterToIndberet() > 0).Count();
            PersonSelvangivelseOpret_ITypeEjendomAngivelse[] ea = null;

            //Hvis der er ejendomme løbes igennem og indberetnings xml fyldes med alle data
            if (antalEjendomme > 0)
            {
                ea = new PersonSelvangivelseOpret_ITypeEjendomAngivelse[antalEjendomme];
                int j = 0;

                PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt[] bfa = null;
                //For hver ejendom
                foreach (Ejendom e in model.Skatteyder.Ejendomme)
                {
                    if (bfa != null)
                    {
                        bfa = null;
                    }

                    // A property with no marked fields is skipped before its slot is created, and
                    // j advances only for properties that are filled in.
                    var bf = new BeloebFelter(e.BeloebFelter.Where(felt => felt.Indberet).ToArray());
                    if (bf.Count() == 0)
                    {
                        Log.Warn("CreateEjendomAngivelser, Ingen EjendomAngivelse at indberette");
                        continue;
                    }
                    Log.Info("CreateEjendomAngivelser, udfyld ejendom: " + (j + 1));
                    ea[j] = new PersonSelvangivelseOpret_ITypeEjendomAngivelse();

                    //Felter som skal bruges senere fjernes
                    var landebetegnelse = bf.Remove("711"); //Plads til ejendom i udland
                    var kommune = bf.Remove("711knr"); //Kommune numer
                    var ejendomsNr = bf.Remove("711ejd");

                    ea[j].EjendomIdentifikationValg = new PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationValg();

                    //Ejendom placeret i Danmark
                    if (landebetegnelse != null && landebetegnelse.Rettet != "999")
                    {
                        var eidv = new PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationValgDanskEjendom();

                        if (kommune != null)
                        {
                            eidv.AuthorityCode = kommune.Rettet;
                        }

                        if (ejendomsNr != null)
                        {
                            eidv.MunicipalRealPropertyIdentifier = ejendomsNr.Rettet;
                        }
                        ea[j].EjendomIdentifikationValg.Item = eidv;

                        // 703 is dropped in the Danish branch, because only the unregistered
                        // foreign form reads it.
                        bf.Remove("703");
                    }
                    //Ejendom placeret i udlandet
                    else if (ejendomsNr != null && ejendomsNr.Rettet != "")
                    {
                        var ueidv = new PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationValgUdenlandskEjendom();

                        ueidv.Item = ejendomsNr.Rettet;
                        ea[j].EjendomIdentifikationValg.Item = ueidv;
                    }
                    else
                    {
                        // When there is neither, 703 goes into the first address line and 105 into
                        // a country code using the two-letter scheme.
                        var ikkeReg = new PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationValgUdenlandskEjendomIkkeRegistreret();

                        var postnr = bf.Remove("703"); //postnr
                        if (postnr != null && postnr.Rettet != "")
                        {
                            ikkeReg.PostalAddressFirstLineText = postnr.Rettet;
                        }

                        var land = bf.Remove("105"); //Land
                        if (land != null && land.Rettet != "")
                        {
                            var countryCode = new CountryIdentificationCodeType();
                            countryCode.scheme = _CountryIdentificationSchemeType.iso3166alpha2;
                            countryCode.Value = land.Rettet;
                            ikkeReg.CountryIdentificationCode = countryCode;
                        }
                        var ueidv = new PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationValgUdenlandskEjendom();
                        ueidv.Item = ikkeReg;
                        ea[j].EjendomIdentifikationValg.Item = ueidv;

                    }

                    // For each optional value-type property, Contains sets the Specified flag and
                    // the value is read only when that flag is true, so a missing field leaves
                    // both unset.
                    if (bf.Contains("735"))
                        ea[j].EjendomAngivelseEjerandelProcentSpecified = true;
                    else
                        ea[j].EjendomAngivelseEjerandelProcentSpecified = false;

                    if (ea[j].EjendomAngivelseEjerandelProcentSpecified)
                    {
                        // 735 is entered as a percent and sent as a fraction: 50 becomes 0.5.
                        ea[j].EjendomAngivelseEjerandelProcent = FormatPct(bf.RemoveDecimal("735"));
                        Log.Info("735 EjendomAngivelseEjerandelProcent: " + ea[j].EjendomAngivelseEjerandelProcent);
                    }

                    if (bf.Contains("712"))
                        ea[j].EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorSpecified = true;
                    else
                        ea[j].EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorSpecified = false;

                    if (ea[j].EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorSpecified)
                    {
                        ea[j].EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikator = bf.RemoveBool("712", "Ja");
                        Log.Info("712 EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikator: " + ea[j].EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikator);
                    }

                    // 705 is assigned without a presence check, so a missing field sends whatever
                    // RemoveString returns for it.
                    ea[j].EjendomAngivelseEjendomstypeKode = bf.RemoveString("705");
                    Log.Info("705 EjendomAngivelseEjendomstypeKode: " + ea[j].EjendomAngivelseEjendomstypeKode);

                    if (bf.Contains("732"))
                    {
                        // Specified is set only when RemoveDateTime returns a value, so a present
                        // field that yields null is not sent. The same holds for 766, 733 and 767.
                        DateTime? erhvervetDato = bf.RemoveDateTime("732");
                        if (erhvervetDato.HasValue)
                        {
                            ea[j].EjendomAngivelseOvertagelseDatoSpecified = true;
                            ea[j].EjendomAngivelseOvertagelseDato = Convert.ToDateTime(erhvervetDato);
                            Log.Info("732 EjendomAngivelseOvertagelseDato: " + ea[j].EjendomAngivelseOvertagelseDato);
                        }
                    }

                    if (bf.Contains("766"))
                    {
                        DateTime? indflyttetDato = bf.RemoveDateTime("766");
                        if (indflyttetDato.HasValue)
                        {
                            ea[j].EjendomAngivelseIndflytningDatoSpecified = true;
                            ea[j].EjendomAngivelseIndflytningDato = Convert.ToDateTime(indflyttetDato);
                            Log.Info("766 EjendomAngivelseIndflytningDato: " + ea[j].EjendomAngivelseIndflytningDato);
                        }
                    }

                    if (bf.Contains("772"))
                        ea[j].EjendomAngivelseIndflytningEfterIndkomstaarIndikatorSpecified = true;
                    else
                        ea[j].EjendomAngivelseIndflytningEfterIndkomstaarIndikatorSpecified = false;

                    if (ea[j].EjendomAngivelseIndflytningEfterIndkomstaarIndikatorSpecified)
                    {
                        ea[j].EjendomAngivelseIndflytningEfterIndkomstaarIndikator = bf.RemoveBool("772", "Ja");
                        Log.Info("772 EjendomAngivelseIndflytningEfterIndkomstaarIndikator: " + ea[j].EjendomAngivelseIndflytningEfterIndkomstaarIndikator);
                    }

                    if (bf.Contains("733"))
                    {
                        DateTime? soldDato = bf.RemoveDateTime("733");
                        if (soldDato.HasValue)
                        {
                            ea[j].EjendomAngivelseKoeberOvertagelseDatoSpecified = true;
                            ea[j].EjendomAngivelseKoeberOvertagelseDato = Convert.ToDateTime(soldDato);
                            Log.Info("733 EjendomAngivelseKoeberOvertagelseDato: " + ea[j].EjendomAngivelseKoeberOvertagelseDato);
                        }
                    }

                    if (bf.Contains("767"))
                    {
                        DateTime? udflyttet = bf.RemoveDateTime("767");
                        if (udflyttet.HasValue)
                        {
                            ea[j].EjendomAngivelseUdflytningDatoSpecified = true;
                            ea[j].EjendomAngivelseUdflytningDato = Convert.ToDateTime(udflyttet);
                            Log.Info("767 EjendomAngivelseUdflytningDato: " + ea[j].EjendomAngivelseUdflytningDato);
                        }
                    }

                    if (bf.Contains("768"))
                    {
                        // Day counts are passed through as the field text, with no numeric check.
                        ea[j].EjendomAngivelseUbeboeligdageKvantitet = bf.RemoveString("768");
                        Log.Info("768 EjendomAngivelseUbeboeligdageKvantitet: " + ea[j].EjendomAngivelseUbeboeligdageKvantitet);
                    }

                    if (bf.Contains("736"))
                    {
                        ea[j].EjendomAngivelseDelvisUdlejningsdageKvantitet = bf.RemoveString("736");
                        Log.Info("736 EjendomAngivelseDelvisUdlejningsdageKvantitet: " + ea[j].EjendomAngivelseDelvisUdlejningsdageKvantitet);
                    }

                    if (bf.Contains("737"))
                        ea[j].EjendomAngivelseDelvisUdlejningsandelProcentSpecified = true;
                    else
                        ea[j].EjendomAngivelseDelvisUdlejningsandelProcentSpecified = false;

                    if (ea[j].EjendomAngivelseDelvisUdlejningsandelProcentSpecified)
                    {
                        ea[j].EjendomAngivelseDelvisUdlejningsandelProcent = FormatPct(bf.RemoveDecimal("737"));
                        Log.Info("737 EjendomAngivelseDelvisUdlejningsandelProcent: " + ea[j].EjendomAngivelseDelvisUdlejningsandelProcent);
                    }

                    if (bf.Contains("739"))
                    {
                        ea[j].EjendomAngivelseHelUdlejningsdageKvantitet = bf.RemoveString("739");
                        Log.Info("739 EjendomAngivelseHelUdlejningsdageKvantitet: " + ea[j].EjendomAngivelseHelUdlejningsdageKvantitet);
                    }

                    if (bf.Contains("744"))
                        ea[j].EjendomAngivelseErhvervsanvendelsesandelProcentSpecified = true;
                    else
                        ea[j].EjendomAngivelseErhvervsanvendelsesandelProcentSpecified = false;

                    if (ea[j].EjendomAngivelseErhvervsanvendelsesandelProcentSpecified)
                    {
                        ea[j].EjendomAngivelseErhvervsanvendelsesandelProcent = FormatPct(bf.RemoveDecimal("744"));
                        Log.Info("744 EjendomAngivelseErhvervsanvendelsesandelProcent: " + ea[j].EjendomAngivelseErhvervsanvendelsesandelProcent);
                    }

                    if (bf.Contains("746"))
                    {
                        ea[j].EjendomAngivelseErhvervsanvendelsesdageKvantitet = bf.RemoveString("746");
                        Log.Info("746 EjendomAngivelseErhvervsanvendelsesdageKvantitet: " + ea[j].EjendomAngivelseErhvervsanvendelsesdageKvantitet);
                    }

                    if (bf.Contains("747"))
                    {
                        ea[j].EjendomAngivelseErhvervsudlejningsdageKvantitet = bf.RemoveString("747");
                        Log.Info("747 EjendomAngivelseErhvervsudlejningsdageKvantitet: " + ea[j].EjendomAngivelseErhvervsudlejningsdageKvantitet);
                    }
                    // 105 is removed again so that in the Danish and registered foreign branches,
                    // where it was not read, it does not turn into an amount.
                    bf.Remove("105");

                    // Every remaining field gets a slot. Empty values leave null slots, and other
                    // values go through Convert.ToDecimal, which throws on text that is not a
                    // number.
                    bfa = new PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt[bf.Count()];
                    for (int i = 0; i < bf.Count(); i++)
                    {
                        if (bf.Get(i).Rettet != "")
                        {
                            bfa[i] = CreateEjendomBeloebsfelt(
                                bf.Get(i).FeltNummer,
                                Convert.ToDecimal(bf.Get(i).Rettet)
                            );
                            Log.Info("CreateEjendomBeloebsfelt: " + i + " - " + bf.Get(i).FeltNummer + " - " + Convert.ToDecimal(bf.Get(i).Rettet));
                        }
                    }
                    if (bfa != null)
                    {
                        ea[j].BeloebsfeltListe = bfa;
                    }
                    j++;
                }
                Log.Info("CreateEjendomAngivelser (ejendom) - SLUT");
            }
            return ea;
        }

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
        /// Sends the request built by CreateSelvangivelse and turns the reply into resultMsg, error
        /// and pdf. Only FaultException and MessageSecurityException are caught; any other
        /// exception reaches the caller. The reply is returned even when it carries errors.
        /// </summary>
        public PersonSelvangivelseOpret_OType Indberet(string path)
        {
            Log.Info("RenmeLiaClient.Indberet(path: " + path + ")");
            // An empty path falls back to the log folder that CreateSelvangivelse stored in
            // Settings, so the PDF lands next to the web service logs.
            if (path == "")
            {
                path = Settings.Default.WebServiceLogDir;
                Log.Info("Path sat til: " + path + ")");
            }
            // resultMsg is cleared for each call, while pdf and error keep their earlier values
            // until something overwrites them.
            resultMsg = "";
            try
            {
                response = client.getPersonSelvangivelseOpret(request);
                // Close is called right after a successful call. A closed WCF client cannot send
                // again, so one instance serves a single submission. When the call throws, Close
                // is skipped.
                client.Close();

                if (response != null)
                {
                    if (response.HovedOplysningerSvar != null)
                    {
                        var transactionIdentifier = response.HovedOplysningerSvar.ServiceIdentifikator;
                        if (response.HovedOplysningerSvar.SvarStruktur != null)
                        {
                            object[] svarStruktFejl = response.HovedOplysningerSvar.SvarStruktur;
                            // Any entry, even one of an unrecognised type, puts the header in
                            // front. Error and warning entries each set error to true and add one
                            // line.
                            if (svarStruktFejl.Count() > 0)
                            {
                                resultMsg += errorFraSKAT;
                            }
                            foreach (object obj in svarStruktFejl)
                            {
                                if (obj is FejlStrukturType)
                                {
                                    error = true;
                                    var fejl = (FejlStrukturType)obj;
                                    // Error text is HTML-decoded, so "&amp;" becomes "&". Warning
                                    // text is used as received.
                                    string msg = string.Format("Fejl: {0} - {1}\n", fejl.FejlIdentifikator, WebUtility.HtmlDecode(fejl.FejlTekst));
                                    Mess.DebugShow(msg);
                                    Log.Error(msg);
                                    resultMsg += msg + Environment.NewLine;
                                }

                                if (obj is AdvisStrukturType)
                                {
                                    error = true;
                                    var advis = (AdvisStrukturType)obj;
                                    string msg = string.Format("Advarsel: {0} - {1}\n", advis.AdvisIdentifikator, advis.AdvisTekst);
                                    Mess.DebugShow(msg);
                                    Log.Warn(msg);
                                    resultMsg += msg + Environment.NewLine;
                                }
                            }
                        }
                    }
                    // FejlIdentifikation is only logged; it adds nothing to resultMsg and does not
                    // set error.
                    if (response.FejlIdentifikation != null)
                    {
                        Log.Error(String.Format("RenmeLiaClient.Indberet, FejlIdentifikation: " + response.FejlIdentifikation));
                    }
                    if (response.FejlIdentifikation != null && response.FejlIdentifikation.PersonCivilRegistrationIdentifier != null)
                    {
                        Log.Error(String.Format("RenmeLiaClient.Indberet, PersonCivilRegistrationIdentifier: " + response.FejlIdentifikation.PersonCivilRegistrationIdentifier));
                    }
                    
                    if (response.AarsopgoerelseListe != null)
                    {
                        // Only the first annual statement is saved. A missing first entry or
                        // missing file data writes nothing and adds no message.
                        if (response.AarsopgoerelseListe[0] != null && response.AarsopgoerelseListe[0].OpgoerelseFilIndholdData != null)
                        {
                            // The PDF is named from the declarant's CPR in the request.
                            // TransaktionTid is passed along, but WritePdf only logs it.
                            pdf = WritePdf(request.Angiver.PersonCivilRegistrationIdentifier, request.HovedOplysninger.TransaktionTid, response.AarsopgoerelseListe[0].OpgoerelseFilIndholdData, path);
                            if (pdf != "")
                                resultMsg += string.Format("Pdf med årsopgørelsen er nu dannet ({0}).", pdf) + Environment.NewLine;
                            else
                                resultMsg += "Pdf med årsopgørelsen kunne ikke gemmes." + Environment.NewLine;
                        }
                    }
                    else
                    {
                        Log.Warn("renmelia.Client.response.AarsopgoerelseListe = null");
                    }
                }
            }
            catch (System.ServiceModel.FaultException ex)
            {
                Log.Error("Indberet, FaultException: " + ex);
                error = true;
                // The fault text is appended after anything already gathered, led by the same
                // header as reply entries.
                resultMsg = resultMsg
                    + "Der opstod en fejl i indberetningen. "
                    + errorFraSKAT
                    + "Fejl: " + ex.Message + Environment.NewLine + Environment.NewLine;
                Log.Error("Der er problemer med at PersonSelvangivelseOpret_OType.Indberet (FaultException).  Error: " + ex.Message);
                printFaultException(ex);
                if (response != null)
                {
                    resultMsg += "Response: " + response.HovedOplysningerSvar.SvarStruktur.ToString();
                    Mess.DebugShow(response.HovedOplysningerSvar.SvarStruktur.ToString());
                    Log.Error("response != null");
                    Log.Error(response.HovedOplysningerSvar.SvarStruktur.ToString());
                }

            }
            catch (System.ServiceModel.Security.MessageSecurityException ex)
            {
                Log.Error("Indberet, MessageSecurityException: " + ex);
                error = true;
                printError(ex);

                // The inner exception is checked because a service fault can arrive wrapped in a
                // MessageSecurityException; only then are its code, message and reason logged.
                // This branch adds no text to resultMsg.
                if (ex.InnerException is System.ServiceModel.FaultException)
                {
                    var fejl = (System.ServiceModel.FaultException)ex.InnerException;
                    printFaultException(fejl);
                }
            }

            return response;
        }

        /// <summary>
        /// Logs the fault's code, message and reason as separate error lines, leaving resultMsg
        /// untouched.
        /// </summary>
        private void printFaultException(System.ServiceModel.FaultException e)
        {
            Log.Error("Indberet, printFaultException SOAPFault->");
            Log.Error(String.Format("Indberet, printFaultException Code: {0}", e.Code));
            Log.Error(String.Format("Indberet, printFaultException Message: {0}", e.Message));
            Log.Error(String.Format("Indberet, printFaultException Reason: {0}", e.Reason));
        }

        private void printError(Exception e)
        {
        }

        /// <summary>
        /// Writes data to path\Aarsopgoerelse_&lt;cpr&gt;_&lt;local time as yyyyMMddHHmmss&gt;.pdf
        /// and returns that name. It returns an empty string if creating the folder or writing the
        /// file fails. The timestamp comes from DateTime.Now rather than from time, so with
        /// FileMode.Create two saves for the same CPR within one second overwrite each other.
        /// </summary>
        private string WritePdf(string cpr, DateTime time, byte[] data, string path)
        {
            Log.Info(String.Format("RenmeLiaClient.WritePdf (cpr: {0}, path: {1})", cpr, path));
            Log.Info(String.Format("request.HovedOplysninger.TransaktionTid: {0}", time));
            string fileName = path + "\\Aarsopgoerelse_" + cpr + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";
            try
            {
                // CreateDirectory creates any missing folders along the path and does nothing when
                // they already exist.
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileName));
                FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                fs.Write(data, 0, data.Length);
                fs.Close();
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown. The empty return value is what tells
                // Indberet that saving failed.
                string msg = string.Format("Unable to save pdf file: {0}\nException: {1}", fileName, e.ToString());
                fileName = "";
                Log.Error(String.Format("RenmeLiaClient.WritePdf, Exception: " + msg));
            }
            
            return fileName;
        }

        private void ShowResult(PersonSelvangivelseOpret_OTypeAarsopgoerelseAarsopgoerelseData aarsopgoerelse, string resultMsg)
        {
            if (aarsopgoerelse.PersonligIndkomstStruktur != null)
            {
                var p = aarsopgoerelse.PersonligIndkomstStruktur;
                if (p.PersonligIndkomstLoenIndkomstEfterAMBeloebSpecified)
                {
                    Log.Info(String.Format("Personlig indkomst: {0}", p.PersonligIndkomstLoenIndkomstEfterAMBeloebSpecified));
                    resultMsg += String.Format("Personlig indkomst (efter AM): {0}", p.PersonligIndkomstLoenIndkomstEfterAMBeloebSpecified);
                }
            }
        }

        /// <summary>
        /// Overrides the base class's GetPort with the port name of this service.
        /// </summary>
        protected override string GetPort()
        {
            return "PersonSelvangivelseOpretServicePort";
        }
    }
}
