/*
 * Chooses one certificate from an X509 store and records in a state value how it was found.
 * SelectCertificate gets a fresh adapter from the factory and tries thumbprints in priority order:
 * the caller's request, the customer state, the default setting, then the last-used setting. If
 * none of them matches, it falls back to a selection dialog. Every path closes the adapter in a
 * finally block. Once a certificate is held, SelectCertificate keeps it, while
 * ShowCertificateSelectionDialog and SetSelectedCertificate replace it. IsValidCertificate is
 * derived only from the recorded state.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using R75Viewer.Model.UserSettings;

namespace R75Viewer
{
    internal class CertificateSelector
    {
        /// <summary>
        /// Called once per selection attempt, and each adapter it returns is closed before that
        /// method returns.
        /// </summary>
        private readonly Func<CertificateAdapter> _createAdapter;
        private X509Certificate2 _certificate;
        /// <summary>
        /// Starts as InConclusive and is the only input to IsValidCertificate.
        /// </summary>
        private CertificateSelectionStateEnum _certificateSelectionState;

        public CertificateSelector(Func<CertificateAdapter> createAdapter)
        {
            if (createAdapter == null)
            {
                throw new ArgumentNullException("createAdapter");
            }

            _createAdapter = createAdapter;
            _certificateSelectionState = CertificateSelectionStateEnum.InConclusive;
        }

        public bool IsValidCertificate
        {
            get
            {
                // Every state meaning a certificate was found or chosen gives true, and
                // InConclusive and NotSelected give false. Any enum value not listed here throws.
                switch (_certificateSelectionState)
                {
                    case CertificateSelectionStateEnum.InConclusive:
                        return false;
                    case CertificateSelectionStateEnum.CallerRequestCertMatchedThumbprint:
                    case CertificateSelectionStateEnum.CustomerStateMatchedThumbprint:
                    case CertificateSelectionStateEnum.NewCertificateSelected:
                    case CertificateSelectionStateEnum.SettingsDefaultCertificate:
                    case CertificateSelectionStateEnum.SettingsLastUsedCertificate:
                    case CertificateSelectionStateEnum.SetByUserSelection:
                        return true;
                    case CertificateSelectionStateEnum.NotSelected:
                        return false;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public X509Certificate2 SelectedCertificate
        {
            get { return _certificate; }
            private set { _certificate = value; }
        }

        public CertificateSelectionStateEnum SelectionState
        {
            get { return _certificateSelectionState; }
        }

        /// <summary>
        /// The list order is the priority, and the first key that FindOrNull resolves sets both the
        /// certificate and that pair's state. For example, if the caller thumbprint is absent but
        /// the customer thumbprint is in the store, the state becomes
        /// CustomerStateMatchedThumbprint. On no match the state is reset, but _certificate is left
        /// untouched.
        /// </summary>
        private bool CanResolveState(CertificateAdapter adapter, IEnumerable<KeyValuePair<string, CertificateSelectionStateEnum>> namedStates)
        {
            foreach (var keyValuePair in namedStates)
            {
                var certificate2 = adapter.FindOrNull(keyValuePair.Key);
                if (certificate2 != null)
                {
                    _certificate = certificate2;
                    _certificateSelectionState = keyValuePair.Value;
                    return true;
                }
            }
            _certificateSelectionState = CertificateSelectionStateEnum.InConclusive;
            return false;
        }

        public void SelectCertificate(string callerRequestCert)
        {
            // A certificate chosen earlier wins, so a repeat call with a different
            // callerRequestCert changes neither the certificate nor the state.
            if (_certificate != null)
            {
                return;
            }
            _certificateSelectionState = CertificateSelectionStateEnum.InConclusive;
            var certificateAdapter = _createAdapter();
            try
            {
                // A key that matches no certificate in the store is simply skipped and the next
                // entry is tried.
                var namedStates = new List<KeyValuePair<string, CertificateSelectionStateEnum>>
                        {
                            new KeyValuePair<string, CertificateSelectionStateEnum>(callerRequestCert, CertificateSelectionStateEnum.CallerRequestCertMatchedThumbprint),
                            new KeyValuePair<string, CertificateSelectionStateEnum>(CustomerStateManager.CertificateThumbprint, CertificateSelectionStateEnum.CustomerStateMatchedThumbprint),
                            new KeyValuePair<string, CertificateSelectionStateEnum>(Properties.Settings.Default.DefaultCertificate, CertificateSelectionStateEnum.SettingsDefaultCertificate),
                            new KeyValuePair<string, CertificateSelectionStateEnum>(Properties.Settings.Default.LastUsedCertificate, CertificateSelectionStateEnum.SettingsLastUsedCertificate)
                        };
                if (CanResolveState(certificateAdapter, namedStates))
                {
                    return;
                }
                // Only reached when no stored thumbprint matched. Cancelling the dialog leaves
                // _certificate null with state NotSelected.
                _certificate = certificateAdapter.ChooseCertificateOrNull();
                _certificateSelectionState = _certificate != null ? CertificateSelectionStateEnum.NewCertificateSelected : CertificateSelectionStateEnum.NotSelected;
            }
            finally
            {
                // Runs on every path, including the early return after a match and any exception.
                certificateAdapter.Close();
            }
        }

        /// <summary>
        /// Bypasses the store entirely. The state is always SetByUserSelection, whatever
        /// certificate is passed in.
        /// </summary>
        public void SetSelectedCertificate(X509Certificate2 x509Certificate2)
        {
            _certificate = x509Certificate2;
            _certificateSelectionState = CertificateSelectionStateEnum.SetByUserSelection;
        }

        /// <summary>
        /// Unlike SelectCertificate, this always shows the dialog and replaces any current
        /// certificate. Cancelling clears it to null and sets NotSelected.
        /// </summary>
        public void ShowCertificateSelectionDialog()
        {
            CertificateAdapter adapter = _createAdapter();
            try
            {
                _certificate = adapter.ChooseCertificateOrNull();
                _certificateSelectionState = _certificate != null ? CertificateSelectionStateEnum.NewCertificateSelected : CertificateSelectionStateEnum.NotSelected;
            }
            finally
            {
                adapter.Close();
            }
        }
    }
}
