namespace R75Viewer.Model.UserSettings
{
    /// <summary>
    /// The user's state file (-ucfg), in RenmeLia's UserSettings form: the SE number (CVR), used
    /// when the caller passes none, and the thumbprint of the certificate last used. No -ucfg, no
    /// file.
    /// </summary>
    public static class UserStateManager
    {
        private static Dk.Zentevia.Tax.RenmeLia.UserSettings settings;

        public static void LoadSettings(string fileName)
        {
            settings = Dk.Zentevia.Tax.RenmeLia.UserSettings.Factory(fileName);

            UserData userData = Users.CurrentUser.UserData;
            if (settings != null && string.IsNullOrEmpty(userData.SeNummer))
                userData.SeNummer = settings.CVR;
        }

        public static void SaveSettings()
        {
            if (settings == null)
                return;

            UserData userData = Users.CurrentUser.UserData;
            settings.CVR = userData.SeNummer ?? "";
            settings.CertificateThumbprint = userData.UserCertificate == null ? "" : userData.UserCertificate.Thumbprint;
            settings.Save();
        }
    }
}
