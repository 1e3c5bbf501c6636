// Stand-in for Cyvevia.Utils.Licence.MithrandirCertificateReader.MithrandirCertificateReader of the licence library
// (the maker's, which cannot be had). It reads no certificate and finds no licence: no product or module is
// activated and there is no customer data, whatever the arguments.
using System.Globalization;
using Cyvevia.Utils.Mithrandir;

namespace Cyvevia.Utils.Licence.MithrandirCertificateReader
{
    public class MithrandirCertificateReader : IMithrandirCertificateReader
    {
        public MithrandirCertificateReader(CultureInfo culture, DeployEnvironment environment) { }

        public void Init(string[] productNumbers) { }
        public bool IsApplicationActivated(string productNumber) { return false; }
        public bool HasModule(string moduleNumber) { return false; }
        public string GetCustomerNumber(string productNumber) { return null; }
        public string GetUserEmail(string productNumber) { return null; }
        public string GetUserFirstName(string productNumber) { return null; }
        public string GetUserLastName(string productNumber) { return null; }
        public string GetLicenceEntryName(string number) { return null; }
        public string GetLicenceEntryExpiryDate(string number) { return null; }
        public int GetLicenceEntryMaxUserCount(string number) { return 0; }
        public int GetLicenceEntryMaxCasesCount(string number) { return 0; }
    }
}
