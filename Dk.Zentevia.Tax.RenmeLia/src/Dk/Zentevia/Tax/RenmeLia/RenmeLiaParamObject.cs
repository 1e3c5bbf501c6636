/*
 * Property bag passing the signing certificate, environment flags, income year, CPR and SE
 * numbers, taxpayer data, PDF location and an error result between callers. It has no logic, so no
 * rule ties Prod and Test or Error and ErrorMessage together.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Dk.Zentevia.Tax.RenmeLia.Model;

namespace Dk.Zentevia.Tax.RenmeLia
{
    internal class RenmeLiaParamObject
    {
        public X509Certificate2 Certificate { get; set; }

        public bool Prod { get; set; }

        public bool Test { get; set; }

        public int Year { get; set; }

        public string Cpr { get; set; }

        public string Senr { get; set; }

        public SkatteyderData SkatteyderD { get; set; }

        public string PdfPath { get; set; }

        public string Pdf { get; set; }

        public bool Error { get; set; }

        public string ErrorMessage { get; set; }

        public string XmlTestFile { get; set; }

        /// <summary>
        /// Nullable, so a missing authorisation expiry date can be told apart from a real date.
        /// </summary>
        public DateTime? IndberetterautorisationUdloebDato { get; set; }
    }
}
