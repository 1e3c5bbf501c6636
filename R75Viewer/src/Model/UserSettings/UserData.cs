/*
 * Plain settings of the current user. The state managers read and write SeNummer and
 * UserCertificate, and User.UseLicense reads AnvendLicens.
 */
using System.Security.Cryptography.X509Certificates;

namespace R75Viewer.Model.UserSettings
{
    public class UserData
    {
        public string SeNummer { get; set; }
        public string CprNummer { get; set; }
        public int Year { get; set; }
        public bool UseProductionEnvironment { get; set; }
        public bool AnvendLicens { get; set; }
        public string LicensType { get; set; }
        public X509Certificate2 UserCertificate { get; set; }
    }
}
