// Stand-in for Cyvevia.Utils.Licence.MithrandirCertificateReader.IMithrandirCertificateReader of the licence library
// (the maker's, which cannot be had): only the members the launcher calls.
namespace Cyvevia.Utils.Licence.MithrandirCertificateReader
{
    public interface IMithrandirCertificateReader
    {
        void Init(string[] productNumbers);
        bool IsApplicationActivated(string productNumber);
        bool HasModule(string moduleNumber);
        string GetCustomerNumber(string productNumber);
        string GetUserEmail(string productNumber);
        string GetUserFirstName(string productNumber);
        string GetUserLastName(string productNumber);
        string GetLicenceEntryName(string number);
        string GetLicenceEntryExpiryDate(string number);
        int GetLicenceEntryMaxUserCount(string number);
        int GetLicenceEntryMaxCasesCount(string number);
    }
}
