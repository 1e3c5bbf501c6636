using System.Security.Cryptography.X509Certificates;
using dk.rallara.renmelia.Model;

namespace dk.rallara.renmelia
{
    /// <summary>
    /// Parameters and results of a single RenmeLia call. Pdf and PdfPath carry the returned document;
    /// Error and ErrorMessage carry the failure.
    /// </summary>
    internal class RenmeLiaParamObject
    {
        public X509Certificate2 Certificate { get; set; }
        public bool Prod { get; set; }
        public bool Test { get; set; }
        public int Year { get; set; }
        public string Cpr { get; set; }
        public string Senr { get; set; }
        public bool SenrInCall { get; set; }
        public SkatteyderData SkatteyderD { get; set; }
        public string PdfPath { get; set; }
        public string Pdf { get; set; }
        public bool Error { get; set; }
        public string ErrorMessage { get; set; }
    }
}
