/*
 * Wraps an X509Store that the constructor opens read-only and that stays open until Close is
 * called. While open, it finds a certificate by exact thumbprint or lets the user pick one from a
 * single-selection dialog.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace R75Viewer
{
    internal class CertificateAdapter
    {
        private readonly X509Store _store;

        public CertificateAdapter(X509Store store)
        {
            if (store == null)
            {
                throw new ArgumentNullException("store");
            }

            _store = store;
            // The store is opened here rather than in each lookup, so FindOrNull and
            // ChooseCertificateOrNull only work between construction and Close.
            _store.Open(OpenFlags.ReadOnly);
        }

        public X509Certificate2 FindOrNull(string thumbPrint)
        {
            // String == compares ordinally, so thumbPrint must match the certificate's Thumbprint
            // text exactly, including case. Returns null when nothing matches.
            return _store.Certificates.Cast<X509Certificate2>().FirstOrDefault(x => x.Thumbprint == thumbPrint);
        }

        public X509Certificate2 ChooseCertificateOrNull()
        {
            return ChooseCertificate(_store.Certificates);
        }

        private static X509Certificate2 ChooseCertificate(X509Certificate2Collection storecollection)
        {
            storecollection = X509Certificate2UI.SelectFromCollection(storecollection, "Certifikat", "Vælg et certifikat", X509SelectionFlag.SingleSelection);
            // The dialog returns an empty collection when the user cancels, which gives null here.
            if (storecollection.Count != 1)
            {
                return null;
            }

            return storecollection[0];
        }

        public void Close()
        {
            _store.Close();
        }
    }
}
