using System.Security.Cryptography.X509Certificates;
using Dk.Zentevia.Tax.RenmeLia.Model;

namespace Dk.Zentevia.Tax.RenmeLia
{
    /// <summary>
    /// Plain settings-and-result holder: callers fill the request fields, and the same instance
    /// carries back the taxpayer data, the PDF and any error. Prod and Test are two independent
    /// flags, so nothing here stops both or neither being set. Pdf holds the form as a Base64
    /// string, not raw bytes, and ErrorMessage is only meaningful when Error is true.
    /// </summary>
    internal class RenmeLiaParamObject
    {
        /// <summary>
        /// Certifikat
        /// </summary>
        public X509Certificate2 Certificate { get; set; }

        /// <summary>
        /// Prod
        /// </summary>
        public bool Prod { get; set; }

        /// <summary>
        /// Test
        /// </summary>
        public bool Test { get; set; }

        /// <summary>
        /// Angivelsesåret
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// CPR nummer
        /// </summary>
        public string Cpr { get; set; }

        /// <summary>
        /// Sekvensnummer SENR
        /// </summary>
        public string Senr { get; set; }

        /// <summary>
        /// Skal SENR sendes med i opkaldet til serviceplatformen
        /// </summary>
        public bool SenrInCall { get; set; }

        /// <summary>
        /// Gemmer skattseyder nødvendig oploysninger fra serviceplatformen
        /// </summary>
        public SkatteyderData SkatteyderD { get; set; }

        /// <summary>
        /// Sti til hvor ærket er skal gemme (dvs. stien til kundens system)
        /// </summary>
        public string PdfPath { get; set; }

        /// <summary>
        /// Base64 streng med ærket i
        /// </summary>
        public string Pdf { get; set; }

        /// <summary>
        /// Er der fejl i programet
        /// </summary>
        public bool Error { get; set; }

        /// <summary>
        /// Fejlbesked
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
