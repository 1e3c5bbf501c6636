/*
 * Builds the WCF pieces for calling a SOAP service over HTTPS with mutual-certificate message
 * security: a custom binding, an endpoint address whose DNS identity depends on a prod/test flag,
 * and a service certificate loaded from PEM text embedded in the class. The three public methods
 * are independent and keep no state between calls, so each call builds new objects. The only
 * shared state is the static logger and the certificate validation callback that the static
 * constructor installs once for the whole process.
 */
using System;
using System.Linq;
using System.Text;
using System.ServiceModel;
using System.Reflection;
using Dk.Zentevia.Tax.Common;
using System.ServiceModel.Channels;
using System.Security.Cryptography.X509Certificates;

namespace Dk.Zentevia.Tax.RenmeLia.Client
{
    /// <summary>
    /// Static helper with no instances; every member is reached through the type name.
    /// </summary>
    public static class SKATClient
    {
        #region Logging
        /// <summary>
        /// The logger is named after the declaring type, found by reflection, so log output follows
        /// the class if it is moved or renamed.
        /// </summary>
        static private log4net.ILog Log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        private static System.Net.Security.RemoteCertificateValidationCallback certificateValidationCallback;

        /// <summary>
        /// Runs once, before the first use of any member of this class. Setting ServicePointManager
        /// affects every HTTPS connection the process opens through System.Net, not only this
        /// client's, and replaces any callback set earlier.
        /// </summary>
        static SKATClient()
        {
            System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
            {
                // The server certificate is accepted only when chain, name and availability checks
                // all pass. Any SslPolicyErrors flag, such as a name mismatch or an untrusted
                // root, fails the TLS handshake.
                return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
            };
        }

        /// <summary>
        /// Produces a binding with three elements in the order WCF requires: message security, then
        /// text encoding, then HTTPS transport as the last element. Changing that order makes
        /// channel creation fail.
        /// </summary>
        public static CustomBinding CreateCustomBinding()
        {
            // http://stackoverflow.com/questions/7838536/messagesecurityexception-when-calling-a-wcf-service-from-a-client-with-no-local?lq=1

            /// Custom Binding using for connecting with HTTPS protocol

            CustomBinding binding = new CustomBinding();

            // With this message security version, the factory returns an asymmetric element, which
            // is why the cast holds. The client signs with its own certificate and encrypts with
            // the service certificate.
            AsymmetricSecurityBindingElement aElement = (AsymmetricSecurityBindingElement)SecurityBindingElement.CreateMutualCertificateBindingElement(MessageSecurityVersion.WSSecurity10WSTrustFebruary2005WSSecureConversationFebruary2005WSSecurityPolicy11BasicSecurityProfile10);

            // Signing happens before encrypting, so the signature covers the plaintext body.
            aElement.MessageProtectionOrder = System.ServiceModel.Security.MessageProtectionOrder.SignBeforeEncrypt;
            // Lets the client accept replies that carry no security header instead of rejecting
            // them.
            aElement.EnableUnsecuredResponse = true;
            aElement.AllowSerializedSigningTokenOnReply = true;
            // The client does not expect a SignatureConfirmation element in replies.
            aElement.RequireSignatureConfirmation = false;
            aElement.AllowInsecureTransport = true;
            // A timestamp is written into the security header. The LaxTimestampLast layout set
            // below places it after the other header elements.
            aElement.IncludeTimestamp = true;

            //  het is important override the elements during custombinding
            //  --> http://stackoverflow.com/questions/9483832/better-to-reuse-channelfactory-or-store-wcf-proxy-in-the-web-session
            binding.Elements.Clear();
            // The element is added by reference, so the property changes made to aElement after
            // this line still reach the binding when a channel factory is built from it.
            binding.Elements.Add(aElement);

            // The certificate keys are used directly for signing and encryption, not keys derived
            // from them.
            aElement.SetKeyDerivation(false);
            // Selects TripleDES for the body and RSA v1.5 for key wrapping; the other side must
            // use the same suite.
            aElement.DefaultAlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.TripleDesRsa15;
            aElement.SecurityHeaderLayout = System.ServiceModel.Channels.SecurityHeaderLayout.LaxTimestampLast;


            // Adds a signed X.509 supporting token that the receiver resolves through the
            // certificate's Subject Key Identifier extension. A certificate without that extension
            // cannot be referenced this way.
            aElement.EndpointSupportingTokenParameters.Signed.Add(new System.ServiceModel.Security.Tokens.X509SecurityTokenParameters(System.ServiceModel.Security.Tokens.X509KeyIdentifierClauseType.SubjectKeyIdentifier));


            // Messages are plain SOAP 1.1 with no WS-Addressing headers, written as UTF-8.
            binding.Elements.Add(new TextMessageEncodingBindingElement { MessageVersion = MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap11, AddressingVersion.None), WriteEncoding = new System.Text.UTF8Encoding() });

            /// Using HTTPS Protocol
            HttpsTransportBindingElement httpsTransport = new HttpsTransportBindingElement();

            // TLS itself is anonymous on the client side: no client certificate and no HTTP
            // authentication. Client identity travels only in the message signature.
            httpsTransport.RequireClientCertificate = false;
            httpsTransport.AuthenticationScheme = System.Net.AuthenticationSchemes.Anonymous;
            // 4194304 = 4 × 1024 × 1024 bytes, so replies up to 4 MiB are read; a larger reply
            // ends the call with a quota exception.
            httpsTransport.MaxReceivedMessageSize = 4194304;

            binding.Elements.Add(httpsTransport);
            return binding;
        }

        /// <summary>
        /// Both branches build the same address and differ only in the DNS identity string. WCF
        /// checks that identity against the service certificate's name, so pairing the wrong flag
        /// with a URI makes the call fail.
        /// </summary>
        public static EndpointAddress GetEndpointAddress(bool prod, Uri uri)
        {
            if (prod)
            {
                // An empty AddressHeaderCollection is passed below, so no extra SOAP headers are
                // added to messages.
                string spn = "Skatteministeriet - SKAT OIO Gateway";
                DnsEndpointIdentity deident = new DnsEndpointIdentity(spn);
                Log.Debug("SKATClient.DnsEndpointIdentity (SKAT public prod certifikat): " + spn);
                EndpointAddress address = new EndpointAddress(uri, deident, new AddressHeaderCollection());
                Log.Debug("SKATClient.GetEndpointAddress.address: " + address);
                return address;
            }
            else // test
            {
                string spn = "Skatteministeriet - Test OIO Gateway";
                DnsEndpointIdentity deident = new DnsEndpointIdentity(spn);
                Log.Debug("SKATClient.DnsEndpointIdentity (SKAT public test certifikat): " + spn);
                EndpointAddress address = new EndpointAddress(uri, deident, new AddressHeaderCollection());
                Log.Debug("SKATClient.GetEndpointAddress.address: " + address);
                return address;
            }
        }

        /// <summary>
        /// Picks the embedded certificate by settings.Prod. A null settings object throws
        /// NullReferenceException. The PEM text holds only a public certificate, so the result has
        /// no private key.
        /// </summary>
        public static X509Certificate2 BuildCertificate2(ITaxSettings settings)
        {
            return settings.Prod ? GetProdCert() : GetTestCert();
        }

        private static X509Certificate2 GetTestCert()
        {
            // An empty certificate is created first and then filled by Import. Each call parses
            // the text again and returns a new object.
            X509Certificate2 clientCertTest = new X509Certificate2();
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            Log.Debug("GetTestCert: Skatteministeriet - Test OIO Gateway_public.cer");
            // The text must stay a complete PEM block, with its header, footer and line breaks.
            // Any change to the Base64 body makes Import throw CryptographicException.
            String cerTestString = "-----BEGIN CERTIFICATE-----\r\nMIIGGzCCBQOgAwIBAgIETBJRwTANBgkqhkiG9w0BAQsFADBIMQswCQYDVQQGEwJE\r\nSzESMBAGA1UECgwJVFJVU1QyNDA4MSUwIwYDVQQDDBxUUlVTVDI0MDggU3lzdGVt\r\ndGVzdCBWSUlJIENBMB4XDTE0MDIwNTA5MzUwNloXDTE3MDIwNTA5MzMwM1owgYox\r\nCzAJBgNVBAYTAkRLMSowKAYDVQQKDCFTa2F0dGVtaW5pc3RlcmlldCAvLyBDVlI6\r\nMTk1NTIxMDExTzAgBgNVBAUTGUNWUjoxOTU1MjEwMS1VSUQ6NzAyODYxOTIwKwYD\r\nVQQDDCRTa2F0dGVtaW5pc3RlcmlldCAtIFRlc3QgT0lPIEdhdGV3YXkwggEiMA0G\r\nCSqGSIb3DQEBAQUAA4IBDwAwggEKAoIBAQC2ijCmfGpdEc8e+ScVMIam902bTZRN\r\nD3l/SjWbUKeW9Ayp+TOfrWHSS37o4w98W9YP+3aj671h6NNymaT8IHLbiYOIBJja\r\nPEcNKs239PFU+N5zwixSfutdco2j4pW3wUQgG9tecSYGMLs1OGinNHUmPCpuUG3y\r\nQWDC7965Q1Tre8JF/cE1qHAVwQ2st9CT6SZAVOTK0dn2oVbW1UwheyjSSa1AcKqe\r\nIVlsHkr1jajDKdxJ/A20/MVax9vMnbE2gQzX9f/3z8zEKLuxZpRAv07X7o0zMUW5\r\npzrJ+2GQbaHF7exHcYaD7n6vSiVE+dj4iJ1J/1eU313Id2X9Sfo8h52jAgMBAAGj\r\nggLIMIICxDAOBgNVHQ8BAf8EBAMCBLAwgZQGCCsGAQUFBwEBBIGHMIGEMDsGCCsG\r\nAQUFBzABhi9odHRwOi8vb2NzcC5zeXN0ZW10ZXN0OC50cnVzdDI0MDguY29tL3Jl\r\nc3BvbmRlcjBFBggrBgEFBQcwAoY5aHR0cDovL3YuYWlhLnN5c3RlbXRlc3Q4LnRy\r\ndXN0MjQwOC5jb20vc3lzdGVtdGVzdDgtY2EuY2VyMIIBIAYDVR0gBIIBFzCCARMw\r\nggEPBg0rBgEEAYH0UQIEBgMEMIH9MC8GCCsGAQUFBwIBFiNodHRwOi8vd3d3LnRy\r\ndXN0MjQwOC5jb20vcmVwb3NpdG9yeTCByQYIKwYBBQUHAgIwgbwwDBYFRGFuSUQw\r\nAwIBARqBq0RhbklEIHRlc3QgY2VydGlmaWthdGVyIGZyYSBkZW5uZSBDQSB1ZHN0\r\nZWRlcyB1bmRlciBPSUQgMS4zLjYuMS40LjEuMzEzMTMuMi40LjYuMy40LiBEYW5J\r\nRCB0ZXN0IGNlcnRpZmljYXRlcyBmcm9tIHRoaXMgQ0EgYXJlIGlzc3VlZCB1bmRl\r\nciBPSUQgMS4zLjYuMS40LjEuMzEzMTMuMi40LjYuMy40LjCBqwYDVR0fBIGjMIGg\r\nMDqgOKA2hjRodHRwOi8vY3JsLnN5c3RlbXRlc3Q4LnRydXN0MjQwOC5jb20vc3lz\r\ndGVtdGVzdDguY3JsMGKgYKBepFwwWjELMAkGA1UEBhMCREsxEjAQBgNVBAoMCVRS\r\nVVNUMjQwODElMCMGA1UEAwwcVFJVU1QyNDA4IFN5c3RlbXRlc3QgVklJSSBDQTEQ\r\nMA4GA1UEAwwHQ1JMMTY2MjAfBgNVHSMEGDAWgBSWGzYTOyIpwj355/mT68bLPhJf\r\nBDAdBgNVHQ4EFgQU4ras5HKuYMYLWLWF9ZxZ98e6jOQwCQYDVR0TBAIwADANBgkq\r\nhkiG9w0BAQsFAAOCAQEAUQsLw5tH50AHxgHNdPw5H+qo1Jv52RK8e5nWfAzFUoep\r\nBQB3mPB0G1bDO3X9u8w6hFnm7MwWPYdX6/79QSuZjOq21W0axup0Hxv7OfFuLvmt\r\nugDDbKdEAZZEEa5hRSvoOTjRAEMIgYp+5d6F9mRtiR1Tpe1nuPQYJLnRtNFkDZzq\r\nCy52cRNzaMBoEFmfEF2fOuTt61yMU84Ikl3p6oCD68/pWSlwehg136GrkerErBY4\r\ntfT7cvflyQjw8MoSbmgViSrD1ThFFhUGiKou6N72U8Mjr7fZq9Bfk++mJCbjnXvQ\r\ne7pYM4XR2vy302LYAc7LX0HJSSydcE6tigjeD9EG9Q==\r\n-----END CERTIFICATE-----\r\n";
            var certData = encoding.GetBytes(cerTestString);
            // Import recognises PEM given as bytes, which is why the string is encoded to UTF-8
            // first instead of being Base64-decoded here.
            clientCertTest.Import(certData);
            return clientCertTest;
        }

        /// <summary>
        /// Works the same way as GetTestCert, only with the production certificate text.
        /// </summary>
        private static X509Certificate2 GetProdCert()
        {
            X509Certificate2 clientCertProd = new X509Certificate2();
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            Log.Debug("GetProdCert: Skatteministeriet - SKAT OIO Gateway_public.cer");
            string cerProdString = "-----BEGIN CERTIFICATE-----\r\nMIIGMzCCBRugAwIBAgIETOFrIzANBgkqhkiG9w0BAQsFADA/MQswCQYDVQQGEwJE\r\nSzESMBAGA1UECgwJVFJVU1QyNDA4MRwwGgYDVQQDDBNUUlVTVDI0MDggT0NFUyBD\r\nQSBJMB4XDTE0MDIwNTA5MzEwNFoXDTE3MDIwNTA5MjgwN1owgYoxCzAJBgNVBAYT\r\nAkRLMSowKAYDVQQKDCFTa2F0dGVtaW5pc3RlcmlldCAvLyBDVlI6MTk1NTIxMDEx\r\nTzAgBgNVBAUTGUNWUjoxOTU1MjEwMS1VSUQ6MjUxMDQ3MTkwKwYDVQQDDCRTa2F0\r\ndGVtaW5pc3RlcmlldCAtIFNLQVQgT0lPIEdhdGV3YXkwggEiMA0GCSqGSIb3DQEB\r\nAQUAA4IBDwAwggEKAoIBAQCboKya96daXcgLbd85zaf5JN47K7AtF4oOuBYMjOjH\r\nteGVHG6VCIjRGhCZgAb8B+D9XQPPt3tPgI8RKwvY+6Gu67tRZ8eprliWYtdNOL//\r\nrGoLZjIbUgEC1oy0bn2Y7yeb2uA31XWIgGZ62s1Eh1KbKHMZ2Fq3QaWOpu2PPtdM\r\npuMNq0+gG0lCxgj50DtCk3bxETlwk21SD9Ul0rzZF+XIxlD8mYPYrVXhW3P95Mv6\r\nqZZ+8udavLNqL80Tx5UjQ9+EWMne2fXRB5pHvLtjaAwLIqKox8/Y6PeFtapY/nkr\r\nSkuCUtGhkkuIzV/mKFkVU9qvdQyW8yYME4iZTh0Gg/y7AgMBAAGjggLpMIIC5TAO\r\nBgNVHQ8BAf8EBAMCA7gwgZ0GCCsGAQUFBwEBBIGQMIGNMD4GCCsGAQUFBzABhjJo\r\ndHRwOi8vb2NzcC5vY2VzLWlzc3VpbmcwMS50cnVzdDI0MDguY29tL3Jlc3BvbmRl\r\ncjBLBggrBgEFBQcwAoY/aHR0cDovL3YuYWlhLm9jZXMtaXNzdWluZzAxLnRydXN0\r\nMjQwOC5jb20vb2Nlcy1pc3N1aW5nMDEtY2EuY2VyMIIBQwYDVR0gBIIBOjCCATYw\r\nggEyBgoqgVCBKQEBAQMEMIIBIjAvBggrBgEFBQcCARYjaHR0cDovL3d3dy50cnVz\r\ndDI0MDguY29tL3JlcG9zaXRvcnkwge4GCCsGAQUFBwICMIHhMBAWCVRSVVNUMjQw\r\nODADAgEBGoHMRm9yIGFudmVuZGVsc2UgYWYgY2VydGlmaWthdGV0IGfmbGRlciBP\r\nQ0VTIHZpbGvlciwgQ1BTIG9nIE9DRVMgQ1AsIGRlciBrYW4gaGVudGVzIGZyYSB3\r\nd3cudHJ1c3QyNDA4LmNvbS9yZXBvc2l0b3J5LiBCZW3mcmssIGF0IFRSVVNUMjQw\r\nOCBlZnRlciB2aWxr5XJlbmUgaGFyIGV0IGJlZ3LmbnNldCBhbnN2YXIgaWZ0LiBw\r\ncm9mZXNzaW9uZWxsZSBwYXJ0ZXIuMIGgBgNVHR8EgZgwgZUwOKA2oDSGMmh0dHA6\r\nLy9jcmwub2Nlcy1pc3N1aW5nMDEudHJ1c3QyNDA4LmNvbS9pY2EwMTEuY3JsMFmg\r\nV6BVpFMwUTELMAkGA1UEBhMCREsxEjAQBgNVBAoMCVRSVVNUMjQwODEcMBoGA1UE\r\nAwwTVFJVU1QyNDA4IE9DRVMgQ0EgSTEQMA4GA1UEAwwHQ1JMOTY1OTAfBgNVHSME\r\nGDAWgBTcPiA5BFF1Chj9v4nVrqWlKktydzAdBgNVHQ4EFgQUO9XlEDK6RzGackyp\r\nR4AE18zhn14wCQYDVR0TBAIwADANBgkqhkiG9w0BAQsFAAOCAQEAqC8ZqoFqQK/s\r\nGC43PLO0xQVg6lUTMcYHwJv0GSB4Ll0mnVMyIc5jV9QpLH1YVPlk0rqlWfsniZzD\r\n/4ns3Bm/kUKwKpJReD7A80PTsfI7UVVtk2MpVxWOY34vTLhDttA0UxzXRAeSabek\r\nbmGFJ61aWLVByuCChoyM+leK/JLXGJ0LkHQJAUXRGlepY9vwu3Vtat425XbX4DPR\r\nnd1d0TEJKV/pi2s+uyXAaIT9KAB9ZPBBGZU0sRI+9X11/cUF92VWMfWLATcp37Ho\r\nZg7avxuF/ZEoxi2Q5fZ0iHvJp5+El9jmFhTf9RrR8dpxOOyXZY3qV6bAC/agly9m\r\nAmdMPsHCqg==\r\n-----END CERTIFICATE-----\r\n";
            var certData = encoding.GetBytes(cerProdString);
            // A malformed block throws CryptographicException here, and it reaches the caller of
            // BuildCertificate2.
            clientCertProd.Import(certData);
            return clientCertProd;
        }


    }
}
