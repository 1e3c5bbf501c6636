namespace R75Viewer.Model.UserSettings
{
    /// <summary>
    /// The customer's state file (-ccfg), in RenmeLia's UserSettings form: the SE number (CVR) and
    /// the thumbprint of the certificate used for this customer. No -ccfg, no file.
    /// </summary>
    public static class CustomerStateManager
    {
        private static Dk.Zentevia.Tax.RenmeLia.UserSettings settings;

        public static string CertificateThumbprint { get; set; }

        public static void LoadSettings(string fileName)
        {
            settings = Dk.Zentevia.Tax.RenmeLia.UserSettings.Factory(fileName);
            CertificateThumbprint = settings == null ? null : settings.CertificateThumbprint;
        }

        public static void SaveSettings()
        {
            if (settings == null)
                return;

            settings.CVR = Users.CurrentUser.UserData.SeNummer ?? "";
            settings.CertificateThumbprint = CertificateThumbprint ?? "";
            settings.Save();
        }
    }
}
