using System.Security.Cryptography.X509Certificates;
using dk.rallara.renmelia.Model;

namespace dk.rallara.renmelia
{
    /// <summary>
    /// Parameters and error text passed around a single R75 call for one taxpayer and income year.
    /// </summary>
    internal class R75ParamObject
    {
        public X509Certificate2 Certificate { get; set; }
        public bool Prod { get; set; }
        public bool Test { get; set; }
        public int Year { get; set; }
        public string Cpr { get; set; }
        public string Senr { get; set; }
        /// <summary>
        /// SenrInCall says whether Senr is sent with the call.
        /// </summary>
        public bool SenrInCall { get; set; }
        public SkatteyderData SkatteyderD { get; set; }
        public string ErrorMessage { get; set; }
    }
}
