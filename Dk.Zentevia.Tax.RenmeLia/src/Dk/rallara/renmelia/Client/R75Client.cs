/*
 * Fetches a person's control report for one income year from a SOAP service and merges the
 * report's amounts into a taxpayer's field list. The constructor configures the generated client
 * once: it sets the binding and the prod or test endpoint, attaches the client certificate and the
 * service certificate, and adds a logging endpoint behavior. HentR75 builds the request, makes the
 * call, closes the client, and copies fields from the response into the SkatteyderData it was
 * given. The helper methods locate report group "20", read each structure's field number and move
 * its markings and amounts into a BeloebFelt. _request and _response are instance fields, so they
 * are shared across calls on the same object.
 */
using dk.rallara.PersonKontrolOplysningHent;
using dk.rallara.renmelia.Model;
using dk.rallara.renmelia.Model.Felter;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace dk.rallara.renmelia.Client
{
	public class R75Client : SKATClient
	{
		/// <summary>
		/// One logger for the class, named after the declaring type.
		/// </summary>
		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		private readonly PersonKontrolOplysningHentServicePortTypeClient _client;
		private PersonKontrolOplysningHent_IType _request;
		private PersonKontrolOplysningHent_OType _response;

		/// <summary>
		/// Both the binding and the endpoint address come from the SKATClient base. The prod flag
		/// also picks which service certificate is installed as the default.
		/// </summary>
		public R75Client(X509Certificate2 certificate, bool prod) : base(certificate, prod)
		{
			_client = new PersonKontrolOplysningHentServicePortTypeClient(CreateCustomBinding(), GetEndpointAddress(prod));

			_client.ClientCredentials.ClientCertificate.Certificate = certificate;
			if ( _client.ClientCredentials.ClientCertificate.Certificate != null ) {
				Log.Info("R75Client X509Certificate2");
				Log.Info("Endpoint: " + _client.Endpoint);
				Log.Info("Certifikat.FriendlyName: " + _client.ClientCredentials.ClientCertificate.Certificate.FriendlyName);
				Log.Info("Certifikat.ToString: " + _client.ClientCredentials.ClientCertificate.Certificate.ToString());
				Log.Info("Certifikat.SerialNumber: " + _client.ClientCredentials.ClientCertificate.Certificate.SerialNumber);
				Log.Info("Certifikat.PublicKey: " + _client.ClientCredentials.ClientCertificate.Certificate.PublicKey);
				Log.Info("Certifikat.GetExpirationDateString: " + _client.ClientCredentials.ClientCertificate.Certificate.GetExpirationDateString());
			} 

			_client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.None;
			if ( prod ) {
				_client.ClientCredentials.ServiceCertificate.DefaultCertificate = GetProdCert();
			} else {
				_client.ClientCredentials.ServiceCertificate.DefaultCertificate = GetTestCert();
			}

			if ( _client.ClientCredentials.ServiceCertificate.DefaultCertificate != null ) {
				Log.Info("DefaultCertifikat.FriendlyName: " + _client.ClientCredentials.ServiceCertificate.DefaultCertificate.FriendlyName);
				Log.Info("DefaultCertifikat.ToString: " + _client.ClientCredentials.ServiceCertificate.DefaultCertificate.ToString());
				Log.Info("DefaultCertifikat.SerialNumber: " + _client.ClientCredentials.ServiceCertificate.DefaultCertificate.SerialNumber);
				Log.Info("DefaultCertifikat.PublicKey: " + _client.ClientCredentials.ServiceCertificate.DefaultCertificate.PublicKey);
				Log.Info("DefaultCertifikat.GetExpirationDateString: " + _client.ClientCredentials.ServiceCertificate.DefaultCertificate.GetExpirationDateString());
			}

			// Attaches a MyEndpointBehavior to the endpoint under the log name
			// "PersonKontrolOplysningHent".
			MyEndpointBehavior endpointBehavior = new MyEndpointBehavior();
			endpointBehavior.LogName = "PersonKontrolOplysningHent";
			_client.Endpoint.Behaviors.Add(endpointBehavior);
		}

		/// <summary>
		/// Returns an empty string when no error text was produced, or else the text of the first
		/// error found. On success it sets skatteyder's CPR and Navn and adds or updates entries in
		/// skatteyder.Selvangivelse.Felter.
		/// </summary>
		public string HentR75(int year, string cvr_se, bool cvr_seInCall, string cpr, SkatteyderData skatteyder, DateTime appStarted, string logPath)
		{
			Log.Info("HentR75 (R75Client.cs)");
			// The folder follows the pattern logPath\cpr\FromApp\yyyyMMdd-HHmmss, with the start
			// time formatted to the second, and it is written to the WebServiceLogDir setting.
			string webServiceLogDir = logPath + @"\" + cpr + @"\" + Properties.Settings.Default.FromApp + @"\" + appStarted.ToString("yyyyMMdd-HHmmss");
			Properties.Settings.Default.WebServiceLogDir = webServiceLogDir;
			Log.Info("WebServiceLogDir: " + webServiceLogDir);
			string strKaldFejl = "";
			// New fields at the end of the method are added to this same list object.
			List<Felt> listSelvangivelsesFelter = skatteyder.Selvangivelse.Felter;

			var hovedOplysninger = new HovedOplysningerType();
			hovedOplysninger.TransaktionIdentifikator = Guid.NewGuid().ToString();
			hovedOplysninger.TransaktionTid = DateTime.UtcNow;
			// XmlSerializer writes TransaktionTid only when its Specified companion is true, so
			// without this line the time would be left out of the request.
			hovedOplysninger.TransaktionTidSpecified = true;

			var personAar = new PersonKontrolOplysningHent_ITypePersonAar();
			personAar.PersonCivilRegistrationIdentifier = cpr;
			personAar.AarIdentifikator = Convert.ToString(year);

			_request = new PersonKontrolOplysningHent_IType();
			_request.HovedOplysninger = hovedOplysninger;
			_request.PersonAar = personAar;
			// The SE number is sent only when cvr_seInCall is true. Otherwise the request has no
			// SE number at all.
			if ( cvr_seInCall ) {
				_request.VirksomhedSENummerIdentifikator = cvr_se;
			}
			try {
				Log.Info("getPersonKontrolOplysningHent(request), params:");
				Log.Info("HovedOplysninger.TransaktionIdentifikator: " + _request.HovedOplysninger.TransaktionIdentifikator);
				Log.Info("HovedOplysninger.TransaktionTid: " + _request.HovedOplysninger.TransaktionTid);
				Log.Info("HovedOplysninger.transaktionTidFieldSpecified: " + Convert.ToString(_request.HovedOplysninger.TransaktionTidSpecified));
				Log.Info("PersonAar.PersonCivilRegistrationIdentifier: " + _request.PersonAar.PersonCivilRegistrationIdentifier);
				Log.Info("PersonAar.AarIdentifikator: " + _request.PersonAar.AarIdentifikator);
				Log.Info("PersonAar.VirksomhedSENummerIdentifikator: " + _request.VirksomhedSENummerIdentifikator);
				// _response is assigned only if the call returns. The client is closed right after
				// a successful call.
				_response = _client.getPersonKontrolOplysningHent(_request);
				_client.Close();
			}
			catch ( FaultException ex ) {
				Log.Error("HentR75 FaultException cpr: " + cpr);
				Log.Error("SOAPFault->");
				Log.Error("Code: " + ex.Code);
				Log.Error("Message: " + ex.Message);
				Log.Error("Reason: " + ex.Reason);
				if ( _response != null ) {
					Log.Error("SvarStruktur: " + _response.HovedOplysningerSvar.SvarStruktur.ToString());
					strKaldFejl = "FaultException: " + _response.HovedOplysningerSvar.SvarStruktur.ToString();
				} else {
					Log.Error("Hent R75 fejlede med følgende fejl: " + ex.Message);
					strKaldFejl = "HentR75 fejlede med følgende fejl: " + ex.Message;
				}
			}
			catch ( System.ServiceModel.Security.MessageSecurityException ex ) {
				Log.Error("HentR75, MessageSecurityException: " + ex.Message);
				strKaldFejl = "HentR75 MessageSecurityException: " + ex.Message;
			}
			catch ( Exception ex ) {
				Log.Error("HentR75, Exception: " + ex.Message);
				strKaldFejl = "HentR75 Exception: " + ex.Message;
			}

			// Tjek svar
			if ( _response != null ) {

				// OfType keeps only the FejlStrukturType items from SvarStruktur. Every error is
				// logged, but only the first one is returned. For example, with two errors the
				// result is the first error's identifier, a space, and its text.
				FejlStrukturType[] fejl = _response.HovedOplysningerSvar.SvarStruktur.OfType<FejlStrukturType>().ToArray();
				int errCount = fejl.Length;
				Log.Info("HentR75, respons SvarStruktur.Count: " + errCount);
				bool fejllisteFundet = false;
				if ( errCount > 0 ) {
					foreach ( FejlStrukturType err in fejl ) {
						Log.Error("HentR75, respons FejlIdentifikator: " + err.FejlIdentifikator + ": " + err.FejlTekst);
					}
					fejllisteFundet = true;
					FejlStrukturType item = fejl[0];
					strKaldFejl = item.FejlIdentifikator + " " + item.FejlTekst;
				}

				// Taxpayer data is copied only when the response carries no error items.
				if ( !fejllisteFundet ) {
					skatteyder.CPR = _response.KontrolOplysningPersonRapport.PersonCivilRegistrationIdentifier;
					skatteyder.Navn = _response.KontrolOplysningPersonRapport.PersonName;
					Log.Info("HentR75 OK, skatteyder.CPR: " + skatteyder.CPR);
					Log.Info("HentR75 OK, skatteyder.Navn: " + skatteyder.Navn);

					RapportOplysningGruppeStrukturType selvangivelseGruppe = FindSelvangivelser(_response);
					if ( selvangivelseGruppe != null ) {
						foreach ( RapportOplysningSekvensStrukturType sekvens in selvangivelseGruppe.RapportOplysningSekvensListe ) {
							foreach ( RapportOplysningStrukturType struktur in sekvens.RapportOplysningStrukturListe ) {
								// Each BeloebFelt is matched on its field number. There is no
								// break, so if two entries share a number the last one wins. The
								// foreach casts every element to BeloebFelt, so any other Felt
								// subtype in the list makes it throw InvalidCastException.
								BeloebFelt felt = null;
								string feltNo = GetFeltNummer(struktur);
								foreach ( BeloebFelt fo in listSelvangivelsesFelter ) {
									if ( fo.FeltNummer == feltNo ) {
										felt = fo;
									}
								}
								// A structure with no "SFE" reference gets the field number "".
								// All such structures therefore share, or create, a single entry
								// with the number "".
								if ( felt == null ) {
									felt = new BeloebFelt();
									felt.FeltNummer = feltNo;
									listSelvangivelsesFelter.Add(felt);
								}
								OverfoerStrukturTilFelt(struktur, felt);
							}
						}
					}
				}
			}
			Log.Info("HentR75 (END)");
			return strKaldFejl;
		}

		/// <summary>
		/// Returns the first group whose identifier is "20". It returns null when the report is
		/// missing or has no such group.
		/// </summary>
		private RapportOplysningGruppeStrukturType FindSelvangivelser(PersonKontrolOplysningHent_OType response)
		{
			if ( response.KontrolOplysningPersonRapport != null ) {
				foreach ( RapportOplysningGruppeStrukturType gruppe in response.KontrolOplysningPersonRapport.RapportOplysningGruppeStrukturListe ) {
						if ( gruppe.RapportOplysningGruppeIdentifikator == "20" ) {
							return gruppe;
						}
					}
					return null;
				}
			return null;
		}

		/// <summary>
		/// Markings with qualifier "HFS" set RubrikNummer. They set Tekst only while it is still
		/// empty, so the first non-empty text is kept. Amounts go to SidsteAar,
		/// TidligereSelvangivet or Konteret depending on qualifier "SIB", "SAB" or "KTB". Each
		/// amount is formatted through ApFun.DecimalSeparator, and a currency code is appended when
		/// one is specified and is not DKK. For example, an "SIB" amount in EUR becomes the
		/// formatted number followed by " EUR".
		/// </summary>
		private Felt OverfoerStrukturTilFelt(RapportOplysningStrukturType struktur, BeloebFelt felt)
		{
			foreach ( RapportOplysningMarkeringStrukturType markering in struktur.MarkeringListe ) {
				if ( markering.RapportOplysningMarkeringKvalifikatorKode == "HFS" ) {
					felt.RubrikNummer = markering.RapportOplysningMarkeringKode;
					if ( string.IsNullOrEmpty(felt.Tekst) ) {
						felt.Tekst = markering.RapportOplysningMarkeringTekst;
					}
				}
			}

			foreach ( RapportOplysningBeloebStrukturType beloeb in struktur.BeloebListe ) {
				if ( beloeb.RapportOplysningBeloebKvalifikatorKode == "SIB" ) {
					felt.SidsteAar = ApFun.DecimalSeparator(beloeb.RapportOplysningBeloeb.ToString());
					if ( beloeb.ValutaKodeSpecified && beloeb.ValutaKode != ValutaKodeType.DKK ) felt.SidsteAar += " " + beloeb.ValutaKode.ToString();
				}
				if ( beloeb.RapportOplysningBeloebKvalifikatorKode == "SAB" ) {
					felt.TidligereSelvangivet = ApFun.DecimalSeparator(beloeb.RapportOplysningBeloeb.ToString());
					if ( beloeb.ValutaKodeSpecified && beloeb.ValutaKode != ValutaKodeType.DKK ) felt.TidligereSelvangivet += " " + beloeb.ValutaKode.ToString();
				}
				if ( beloeb.RapportOplysningBeloebKvalifikatorKode == "KTB" ) {
					felt.Konteret = ApFun.DecimalSeparator(beloeb.RapportOplysningBeloeb.ToString());
					if ( beloeb.ValutaKodeSpecified && beloeb.ValutaKode != ValutaKodeType.DKK ) felt.Konteret += " " + beloeb.ValutaKode.ToString();
				}
			}

			SetIndberet(felt);
			return felt;
		}

		private void SetIndberet(BeloebFelt felt)
		{
		}

		/// <summary>
		/// Returns the text of the first reference with qualifier "SFE", or "" when there is none.
		/// </summary>
		private string GetFeltNummer(RapportOplysningStrukturType struktur)
		{
			foreach ( RapportOplysningReferenceStrukturType reference in struktur.ReferenceListe) {
				if ( reference.RapportOplysningReferenceKvalifikatorKode == "SFE" )
					return reference.RapportOplysningReferenceTekst;
			}
			return "";
		}

		/// <summary>
		/// Supplies the service port name to the SKATClient base.
		/// </summary>
		protected override string GetPort()
		{
			return "PersonKontrolOplysningHentServicePort";
		}

		/// <summary>
		/// Writes the serialized request to filePath and replaces any existing file.
		/// </summary>
		private void SaveRequest(PersonKontrolOplysningHent_IType oplysning, string filePath)
		{
			string requestXml = SerializeAsXml(oplysning);
			System.IO.File.WriteAllText(filePath, requestXml);
		}

		public static string UTF8ByteArrayToString(byte[] characters)
		{
			UTF8Encoding encoding = new UTF8Encoding();
			string constructedString = encoding.GetString(characters);
			return (constructedString);
		}

		/// <summary>
		/// Serializes pObject with an XmlSerializer for its runtime type into an in-memory UTF-8
		/// writer. The stream's bytes are then decoded back into a string.
		/// </summary>
		public static string SerializeAsXml(object pObject)
		{
			using ( XmlTextWriter writer = new XmlTextWriter(new System.IO.MemoryStream(), System.Text.Encoding.UTF8) ) {
				XmlSerializer xs = new XmlSerializer(pObject.GetType());
				xs.Serialize(writer, pObject);
				return UTF8ByteArrayToString(((System.IO.MemoryStream)writer.BaseStream).ToArray());
			}
		}
	}

	/// <summary>
	/// Two fields count as equal when their FeltNummer values match.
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
