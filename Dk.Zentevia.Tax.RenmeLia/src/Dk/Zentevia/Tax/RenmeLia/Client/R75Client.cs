/*
 * Fetches a person's control information for one tax year from the PersonKontrolOplysningHent SOAP
 * service and merges it into the selvangivelse fields of a SkatteyderData. The constructor sets up
 * the WCF client with a client certificate, a service certificate built from settings and a
 * logging endpoint behaviour. HentR75 then builds a single request and calls the service, turning
 * failures into a returned message string instead of exceptions. On success it takes the report
 * group identified as "20" and, for each structure in it, finds or creates the BeloebFelt with the
 * matching field number and copies markings and amounts into it. The last request and response
 * stay in fields, which HentR75AsXml uses to serialize the response.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Dk.Zentevia.Tax.Webservice.PersonKontrolOplysningHent;
using Dk.Zentevia.Tax.RenmeLia.Properties;
using log4net;
using Dk.Zentevia.Tax.Common;
using System.Collections.Generic;
using Dk.Zentevia.Tax.RenmeLia.Model;
using Dk.Zentevia.Tax.RenmeLia.Model.Felter;
using System.Text;

namespace Dk.Zentevia.Tax.RenmeLia.Client
{
    public class R75Client
    {
        private readonly PersonKontrolOplysningHentServicePortTypeClient _client;
        /// <summary>
        /// _request and _response are not reset when HentR75 starts, so _response can still hold a
        /// response from an earlier call on the same instance.
        /// </summary>
        private PersonKontrolOplysningHent_IType _request;
        private PersonKontrolOplysningHent_OType _response;
        /// <summary>
        /// Chosen once in the constructor by the prod flag; it supplies the endpoint address and
        /// the data for the service certificate.
        /// </summary>
        private ITaxSettings _settings;

        public R75Client(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate, bool prod)
        {

            this._settings = TaxSettings.ForR75(prod);

            this._client = new PersonKontrolOplysningHentServicePortTypeClient(SKATClient.CreateCustomBinding(), this._settings.EndpointAddress);
            // ServicePointManager settings are process-wide, so every construction forces TLS 1.2
            // and Expect100Continue for all HTTP connections in the process, not only this client.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            this._client.ClientCredentials.ClientCertificate.Certificate = certificate;

            // Certificate details are logged only when a certificate was passed; with null the
            // logging is skipped and no client certificate is set.
            if (this._client.ClientCredentials.ClientCertificate.Certificate != null)
            {
                Log.Info("R75Client X509Certificate2");
                Log.Info("Endpoint: " + this._client.Endpoint);
                Log.Info("Certifikat.FriendlyName: " + this._client.ClientCredentials.ClientCertificate.Certificate.FriendlyName);
                Log.Info("Certifikat.ToString: " + this._client.ClientCredentials.ClientCertificate.Certificate.ToString());
                Log.Info("Certifikat.SerialNumber: " + this._client.ClientCredentials.ClientCertificate.Certificate.SerialNumber);
                Log.Info("Certifikat.PublicKey: " + this._client.ClientCredentials.ClientCertificate.Certificate.PublicKey);
                Log.Info("Certifikat.GetExpirationDateString: " + this._client.ClientCredentials.ClientCertificate.Certificate.GetExpirationDateString());
            }

            // The service's certificate is not chain-validated; the certificate built from the
            // settings is set as the default service certificate.
            this._client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.None;

            this._client.ClientCredentials.ServiceCertificate.DefaultCertificate = SKATClient.BuildCertificate2(this._settings);

            if (this._client.ClientCredentials.ServiceCertificate.DefaultCertificate != null)
            {
                Log.Info("DefaultCertifikat.FriendlyName: " + this._client.ClientCredentials.ServiceCertificate.DefaultCertificate.FriendlyName);
                Log.Info("DefaultCertifikat.ToString: " + this._client.ClientCredentials.ServiceCertificate.DefaultCertificate.ToString());
                Log.Info("DefaultCertifikat.SerialNumber: " + this._client.ClientCredentials.ServiceCertificate.DefaultCertificate.SerialNumber);
                Log.Info("DefaultCertifikat.PublicKey: " + this._client.ClientCredentials.ServiceCertificate.DefaultCertificate.PublicKey);
                Log.Info("DefaultCertifikat.GetExpirationDateString: " + this._client.ClientCredentials.ServiceCertificate.DefaultCertificate.GetExpirationDateString());
            }

            // Added in the constructor, before the first call opens the channel, because WCF
            // applies endpoint behaviours when the channel opens.
            MyEndpointBehavior endpointbehavior = new MyEndpointBehavior();
            endpointbehavior.LogName = "PersonKontrolOplysningHent";
            this._client.Endpoint.Behaviors.Add(endpointbehavior);


        }

        /// <summary>
        /// Returns "" on success, or an error text on failure. The skatteyder is updated in place:
        /// CPR, Navn and its selvangivelse field list.
        /// </summary>
        public string HentR75(int year, string cvr_se, bool cvr_seInCall, string cpr, SkatteyderData skatteyder, DateTime appStarted, string logPath)
        {
            Log.Info("HentR75 (R75Client.cs)");

            // The log folder is logPath\cpr\FromApp\start time as yyyyMMdd-HHmmss. It is stored in
            // the application settings rather than passed along, so it stays set after the call.
            string webServiceLogDir = logPath + "\\" + cpr + "\\" + Settings.Default.FromApp + "\\" + appStarted.ToString("yyyyMMdd-HHmmss");
            Settings.Default.WebServiceLogDir = webServiceLogDir;
            Log.Info("WebServiceLogDir: " + webServiceLogDir);

            // Staying "" is what HentR75AsXml treats as success; every failure path below
            // overwrites it.
            string HentR75ErrorMsg = "";

            // This is the skatteyder's own list, so fields added below go straight into its
            // selvangivelse.
            List<Felt> selvangivelsesFelter = skatteyder.Selvangivelse.Felter;

            // Hovedoplysninger -------------------------------------
            HovedOplysningerType hovedOplysninger = new HovedOplysningerType();
            // Each call gets a fresh GUID as transaction id. TransaktionTidSpecified must be true,
            // or XmlSerializer leaves TransaktionTid out of the request.
            hovedOplysninger.TransaktionIdentifikator = Guid.NewGuid().ToString();
            hovedOplysninger.TransaktionTid = System.DateTime.UtcNow;
            hovedOplysninger.TransaktionTidSpecified = true;

            // Request ----------------------------------------------
            PersonKontrolOplysningHent_ITypePersonAar personAar = new PersonKontrolOplysningHent_ITypePersonAar();
            personAar.PersonCivilRegistrationIdentifier = cpr;
            personAar.AarIdentifikator = Convert.ToString(year);

            _request = new PersonKontrolOplysningHent_IType();
            _request.HovedOplysninger = hovedOplysninger;
            _request.PersonAar = personAar;

            // When cvr_seInCall is false the SE number stays unset and is not sent, whatever
            // cvr_se holds.
            if (cvr_seInCall)
            {
                _request.VirksomhedSENummerIdentifikator = cvr_se;
            }

            // Call web service and get response -------------------
            try
            {
                Log.Info("getPersonKontrolOplysningHent(request), params:");
                Log.Info("HovedOplysninger.TransaktionIdentifikator: " + _request.HovedOplysninger.TransaktionIdentifikator);
                Log.Info("HovedOplysninger.TransaktionTid: " + _request.HovedOplysninger.TransaktionTid.ToString());
                Log.Info("HovedOplysninger.transaktionTidFieldSpecified: " + Convert.ToString(_request.HovedOplysninger.TransaktionTidSpecified));
                Log.Info("PersonAar.PersonCivilRegistrationIdentifier: " + _request.PersonAar.PersonCivilRegistrationIdentifier);
                Log.Info("PersonAar.AarIdentifikator: " + _request.PersonAar.AarIdentifikator);
                Log.Info("PersonAar.VirksomhedSENummerIdentifikator: " + _request.VirksomhedSENummerIdentifikator);
                // Close runs inside the same try. If it throws after the call succeeded, an error
                // message is set but _response is already filled, so the merging below still runs.
                _response = _client.getPersonKontrolOplysningHent(_request);
                this._client.Close();
            }
            catch (FaultException ex)
            {
                Log.Error("HentR75 FaultException cpr: " + cpr);
                Log.Error("SOAPFault->");
                Log.Error("Code: " + ex.Code);
                Log.Error("Message: " + ex.Message);
                Log.Error("Reason: " + ex.Reason);
                // The call threw before assigning _response, so it is non-null here only if an
                // earlier call on this instance set it; otherwise the fault message itself is
                // reported.
                if (_response != null)
                {
                    Log.Error("SvarStruktur: " + _response.HovedOplysningerSvar.SvarStruktur.ToString());
                    HentR75ErrorMsg = "FaultException: " + _response.HovedOplysningerSvar.SvarStruktur.ToString();
                }
                else
                {
                    Log.Error("Hent R75 fejlede med følgende fejl: " + ex.Message);
                    HentR75ErrorMsg = "HentR75 fejlede med følgende fejl: " + ex.Message;
                }
            }
            catch (MessageSecurityException mse)
            {
                Log.Error("HentR75, MessageSecurityException: " + mse.Message);
                HentR75ErrorMsg = "HentR75 MessageSecurityException: " + mse.Message;
            }
            catch (Exception ex)
            {
                Log.Error("HentR75, Exception: " + ex.Message);
                HentR75ErrorMsg = "HentR75 Exception: " + ex.Message;
            }

            // Processing depends only on a response object existing, not on the error message, so
            // it also runs after a failure in Close.
            if (_response != null)
            {
                // Only FejlStrukturType entries are counted and logged; other SvarStruktur entries
                // are ignored. With errors A and B, both are logged, and the returned message is
                // A's identifier, a space and A's text.
                FejlStrukturType[] fejl = _response.HovedOplysningerSvar.SvarStruktur.OfType<FejlStrukturType>().ToArray();
                int SvarStrukturCount = fejl.Length;
                Log.Info("HentR75, respons SvarStruktur.Count: " + SvarStrukturCount.ToString());
                bool SvarStrukturExist = false;
                if (SvarStrukturCount > 0)
                {
                    foreach (FejlStrukturType struk in fejl)
                    {
                        Log.Error("HentR75, respons FejlIdentifikator: " + struk.FejlIdentifikator + ": " + struk.FejlTekst);
                    }
                    SvarStrukturExist = true;

                    FejlStrukturType s0 = fejl[0];
                    HentR75ErrorMsg = s0.FejlIdentifikator + " " + s0.FejlTekst;
                }
                // Person data and fields are copied only when the response carries no error
                // entries.
                if (!SvarStrukturExist)
                {
                    skatteyder.CPR = _response.KontrolOplysningPersonRapport.PersonCivilRegistrationIdentifier;
                    skatteyder.Navn = _response.KontrolOplysningPersonRapport.PersonName;
                    Log.Info("HentR75 OK, skatteyder.CPR: " + skatteyder.CPR);
                    Log.Info("HentR75 OK, skatteyder.Navn: " + skatteyder.Navn);

                    // It is null when the report or a group "20" is missing; then only CPR and
                    // Navn are updated.
                    RapportOplysningGruppeStrukturType selvangivelses = FindSelvangivelser(_response);
                    if (selvangivelses != null)
                    {
                        foreach (var selvangivelse in selvangivelses.RapportOplysningSekvensListe)
                        {
                            foreach (var feltStruktur in selvangivelse.RapportOplysningStrukturListe)
                            {
                                BeloebFelt feltContainer = null;
                                // A structure without an SFE reference yields "", so all such
                                // structures share one field with FeltNummer "".
                                string feltNummer = GetFeltNummer(feltStruktur);

                                // The foreach casts every element to BeloebFelt, so a Felt of
                                // another type in the list throws InvalidCastException. There is
                                // no break, so with two fields of the same number the later one is
                                // used.
                                foreach (BeloebFelt container in selvangivelsesFelter)
                                {
                                    if (container.FeltNummer == feltNummer)
                                    {
                                        feltContainer = container;
                                    }
                                }

                                if (feltContainer == null)
                                {
                                    // Appending the new field makes later structures with the same
                                    // number reuse it instead of creating another.
                                    feltContainer = new BeloebFelt();
                                    feltContainer.FeltNummer = feltNummer;
                                    selvangivelsesFelter.Add(feltContainer);
                                }

                                // A later structure with the same field number overwrites
                                // RubrikNummer and any amounts it carries.
                                this.OverfoerStrukturTilFelt(
                                    feltStruktur,
                                    feltContainer);
                            }
                        }
                    }
                }
            }

            Log.Info("HentR75 (END)");
            return HentR75ErrorMsg;
        }

        /// <summary>
        /// The SE number is sent only when se is non-empty. Any non-empty error text becomes a
        /// thrown Exception; otherwise the response from this call is returned as XML.
        /// </summary>
        public string HentR75AsXml(int year, string se, string cpr, SkatteyderData skatteyder, DateTime appStarted, string logPath)
        {
            string errorMsg = HentR75(year, se, !string.IsNullOrEmpty(se), cpr, skatteyder, appStarted, logPath);
            if (errorMsg != "")
                throw new Exception(errorMsg);
            return SerializeAsXml(_response);
        }

        /// <summary>
        /// Returns the first group whose identifier equals "20", or null when the response has no
        /// report or no group matches.
        /// </summary>
        private RapportOplysningGruppeStrukturType FindSelvangivelser(PersonKontrolOplysningHent_OType response)
        {
            if (response.KontrolOplysningPersonRapport != null)
            {
                foreach (var rapport in response.KontrolOplysningPersonRapport.RapportOplysningGruppeStrukturListe)
                {
                    if (rapport.RapportOplysningGruppeIdentifikator == "20")
                        return rapport;
                }
            }

            return null;
        }

        /// <summary>
        /// Fills the given felt in place and returns the same object; HentR75 does not use the
        /// return value.
        /// </summary>
        private Felt OverfoerStrukturTilFelt(RapportOplysningStrukturType struktur, BeloebFelt felt)
        {
            foreach (var m in struktur.MarkeringListe)
            {
                // With several HFS markings, RubrikNummer ends with the last one. Tekst is filled
                // only while empty, so text already on the field, or from the first marking, is
                // kept.
                if (m.RapportOplysningMarkeringKvalifikatorKode == "HFS")
                {
                    felt.RubrikNummer = m.RapportOplysningMarkeringKode;
                    if (string.IsNullOrEmpty(felt.Tekst))
                        felt.Tekst = m.RapportOplysningMarkeringTekst;
                }
            }

            // Each qualifier maps to its own property: SIB to SidsteAar, SAB to
            // TidligereSelvangivet, KTB to Konteret. Other qualifiers are ignored, and a repeated
            // qualifier overwrites. A currency other than DKK is appended, e.g. an EUR amount
            // becomes the formatted value followed by " EUR".
            foreach (var b in struktur.BeloebListe)
            {
                if (b.RapportOplysningBeloebKvalifikatorKode == "SIB")
                {
                    felt.SidsteAar = ApFun.DecimalSeparator(b.RapportOplysningBeloeb.ToString(), false);
                    if (b.ValutaKodeSpecified && b.ValutaKode != ValutaKodeType.DKK)
                    {
                        felt.SidsteAar += " " + b.ValutaKode.ToString();
                    }
                }
                if (b.RapportOplysningBeloebKvalifikatorKode == "SAB")
                {
                    felt.TidligereSelvangivet = ApFun.DecimalSeparator(b.RapportOplysningBeloeb.ToString(), false);
                    if (b.ValutaKodeSpecified && b.ValutaKode != ValutaKodeType.DKK)
                    {
                        felt.TidligereSelvangivet += " " + b.ValutaKode.ToString();
                    }
                }
                if (b.RapportOplysningBeloebKvalifikatorKode == "KTB")
                {
                    felt.Konteret = ApFun.DecimalSeparator(b.RapportOplysningBeloeb.ToString(), false);
                    if (b.ValutaKodeSpecified && b.ValutaKode != ValutaKodeType.DKK)
                    {
                        felt.Konteret += " " + b.ValutaKode.ToString();
                    }
                }
            }

            this.SetIndberet(felt);

            return felt;
        }

        private void SetIndberet(BeloebFelt felt)
        {
        }

        /// <summary>
        /// Returns the text of the first SFE reference, or "" when there is none.
        /// </summary>
        private string GetFeltNummer(RapportOplysningStrukturType struktur)
        {
            foreach (RapportOplysningReferenceStrukturType r in struktur.ReferenceListe)
            {
                if (r.RapportOplysningReferenceKvalifikatorKode == "SFE")
                {
                    return r.RapportOplysningReferenceTekst;
                }
            }

            return "";
        }

        /// <summary>
        /// WriteAllText creates the file or overwrites an existing one at filePath.
        /// </summary>
        private void SaveRequest(PersonKontrolOplysningHent_IType oplysning, string filePath)
        {
            string xml = SerializeAsXml(oplysning);
            File.WriteAllText(filePath, xml);
        }

        /// <summary>
        /// A default UTF8Encoding does not throw on invalid bytes; they decode to the replacement
        /// character.
        /// </summary>
        public static string UTF8ByteArrayToString(Byte[] characters)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            string constructedString = encoding.GetString(characters);
            return constructedString;
        }

        /// <summary>
        /// Writing to a MemoryStream with UTF-8 makes the XML declaration name utf-8. The bytes are
        /// read before the writer is disposed, and a null pObject throws at GetType.
        /// </summary>
        public static string SerializeAsXml(object pObject)
        {
            using (var stringWriter = new XmlTextWriter(new MemoryStream(), Encoding.UTF8))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(pObject.GetType());
                xmlSerializer.Serialize(stringWriter, pObject);
                return UTF8ByteArrayToString(((MemoryStream)stringWriter.BaseStream).ToArray());
            }
        }
        /// <summary>
        /// The logger is named after R75Client, found by reflection when the static field is
        /// initialized.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }

    /// <summary>
    /// Two felter are equal when their FeltNummer matches. The hash uses FeltNummer and
    /// RubrikNummer concatenated, e.g. "12" and "3" hash as "123". A null felt throws.
    /// </summary>
    class SelvangivelsesFeltComparer : IEqualityComparer<Felt>
    {

        public bool Equals(Felt felt1, Felt felt2)
        {
            return felt1.FeltNummer == felt2.FeltNummer;
        }

        public int GetHashCode(Felt felt)
        {
            return (felt.FeltNummer + felt.RubrikNummer).GetHashCode();
        }
    }
}
