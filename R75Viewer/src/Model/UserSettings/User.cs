namespace R75Viewer.Model.UserSettings
{
    public class User
    {
        private readonly UserData userData = new UserData();

        public UserData UserData
        {
            get { return userData; }
        }

        /// <summary>
        /// The licence check is on when the caller passes -lic.
        /// </summary>
        public bool UseLicense
        {
            get { return UserData.AnvendLicens; }
        }

        /// <summary>
        /// Only a licence grants the securities module. The viewer reads no licence, so this stays
        /// false and, under -lic, the securities rows stay locked.
        /// </summary>
        public bool HasLicenseToVaerdiPapir { get; private set; }
    }
}
