/*
 * Finds an X509 certificate in the current user's personal store in one of two ways: by serial
 * number, taken from the saved LastUsedCertificate setting or passed in by the caller, or by
 * letting the user pick one in the Windows selection dialog. Every method opens the store
 * read-only and closes it in a finally block, and each returns null when nothing is found or
 * chosen. A found certificate is logged with its friendly name and expiry date.
 */
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using log4net;

namespace Dk.Zentevia.Tax.RenmeLia
{
    class CertificateHandler
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Whether prod is true or false, the serial comes from
        /// Properties.Settings.Default.LastUsedCertificate; an empty serial skips the search and
        /// returns null.
        /// </summary>
        public X509Certificate2 FindCertificate(bool prod)
        {
            X509Certificate2 cert = null;

            X509Store store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);

            try
            {
                if (prod)
                {
                    string  certSerial = Properties.Settings.Default.LastUsedCertificate;
                    Log.Info("certSerial: " + certSerial);
                    if (certSerial != "")
                    {
                        // validOnly is false, so expired or untrusted certificates still match; if
                        // the serial appears more than once, FirstOrDefault takes the first.
                        cert = store.Certificates
                                 .Find(X509FindType.FindBySerialNumber, certSerial, false)
                                 .OfType<X509Certificate2>().FirstOrDefault();
                        if (cert != null)
                            Log.Info("FindCertificate: " + cert.FriendlyName + "(Udløber: " + cert.GetExpirationDateString() + ")");
                    }
                }
                else
                {
                    string certSerial = Properties.Settings.Default.LastUsedCertificate;
                    Log.Info("certSerial: " + certSerial);
                    if (certSerial != "")
                    {
                        cert = store.Certificates
                                 .Find(X509FindType.FindBySerialNumber, certSerial, false)
                                 .OfType<X509Certificate2>().FirstOrDefault();
                        if (cert != null)
                            Log.Info("FindCertificate: " + cert.FriendlyName + "(Udløber: " + cert.GetExpirationDateString() + ")");
                    }
                }
            }
            finally
            {
                store.Close();
            }
            return cert;
        }

        /// <summary>
        /// This runs the same search as FindCertificate(bool), but with a serial supplied by the
        /// caller; an empty string returns null without searching.
        /// </summary>
        public X509Certificate2 FindCertificate(string certName)
        {
            X509Certificate2 cert = null;

            X509Store store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);

            try
                {
                string certSerial = certName;
                Log.Info("certSerial: " + certSerial);
                if (certSerial != "")
                {
                    cert = store.Certificates
                             .Find(X509FindType.FindBySerialNumber, certSerial, false)
                             .OfType<X509Certificate2>().FirstOrDefault();
                    if (cert != null)
                        Log.Info("FindCertificate: " + cert.FriendlyName + "(Udløber: " + cert.GetExpirationDateString() + ")");
                }
            }
            finally
            {
                store.Close();
            }
            return cert;
        }

        internal static X509Certificate2 SelectCertificate()
        {
            X509Certificate2 cert = null;
            
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);

            try
            {

                // Shows a modal single-selection dialog; if the user cancels, the collection is
                // empty and cert stays null. Logging happens only after the store is closed.
                cert = X509Certificate2UI
                        .SelectFromCollection(store.Certificates, "Certifikat", "Vælg et certifikat", X509SelectionFlag.SingleSelection)
                        .OfType<X509Certificate2>()
                        .FirstOrDefault();
            }
            finally
            {
                store.Close();
            }

            if (cert != null)
                Log.Info("SelectCertificate: " + cert.FriendlyName + "(Udløber: " + cert.GetExpirationDateString() + ")");
            return cert;
           
        }
    }
}
