using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using log4net;

namespace dk.rallara.renmelia
{
    /// <summary>
    /// Looks up signing certificates in the current user's personal store.
    /// </summary>
    internal class CertificateHandler
    {
        /// <summary>
        /// Both branches do the same thing: they look up the serial number last saved in settings.
        /// The result is null if the setting is empty or no certificate matches. Expired
        /// certificates are included because validOnly is false.
        /// </summary>
        public X509Certificate2 FindCertificate(bool prod)
        {
            X509Certificate2 certificate = null;
            var store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {

                if (prod)
                {
                    var certSerial = Properties.Settings.Default.LastUsedCertificate;
                    Log.Info("certSerial: " + certSerial);
                    if (certSerial != "")
                    {
                        certificate = store.Certificates.Find(X509FindType.FindBySerialNumber, certSerial, false).OfType<X509Certificate2>().FirstOrDefault();
                        if (certificate != null)
                            Log.Info("FindCertificate: " + certificate.FriendlyName + "(Udløber: " + certificate.GetExpirationDateString() + ")");
                    }
                    return certificate;
                }

                var certSerial2 = Properties.Settings.Default.LastUsedCertificate;

                Log.Info("certSerial: " + certSerial2);
                if (certSerial2 != "")
                {
                    certificate = store.Certificates.Find(X509FindType.FindBySerialNumber, certSerial2, false).OfType<X509Certificate2>().FirstOrDefault();

                    if (certificate != null)
                        Log.Info("FindCertificate: " + certificate.FriendlyName + "(Udløber: " + certificate.GetExpirationDateString() + ")");
                }
                return certificate;

            }
            finally
            {
                // Closes the store on every path, including the early return in the prod branch.
                store.Close();
            }

        }

        /// <summary>
        /// Shows the Windows certificate picker. The result is null if the user cancels.
        /// </summary>
        internal static X509Certificate2 SelectCertificate()
        {
            X509Certificate2 certificate = null;
            var store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                var certs = store.Certificates;
                // SingleSelection returns at most one certificate, so FirstOrDefault takes that
                // certificate or null.
                certs = X509Certificate2UI.SelectFromCollection(certs, "Certifikat", "Vælg et certifikat", X509SelectionFlag.SingleSelection);
                certificate = certs.OfType<X509Certificate2>().FirstOrDefault();
            }
            finally
            {
                store.Close();
            }

            if (certificate != null)
                Log.Info("SelectCertificate: " + certificate.FriendlyName + "(Udløber: " + certificate.GetExpirationDateString() + ")");
            return certificate;
        }

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    }
}
