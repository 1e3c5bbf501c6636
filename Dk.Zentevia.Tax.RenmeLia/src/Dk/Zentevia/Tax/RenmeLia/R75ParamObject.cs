/*
 * Holds a certificate, the Prod and Test flags, a year, the Cpr and Senr strings with the
 * SenrInCall flag, a SkatteyderData and an error message, so they can be passed around as one
 * object.
 */
using System.Security.Cryptography.X509Certificates;
using Dk.Zentevia.Tax.RenmeLia.Model;
using System.Xml.Serialization;
using System.Timers;

namespace Dk.Zentevia.Tax.RenmeLia
{
    class R75ParamObject
    {
        public X509Certificate2 Certificate { get; set; }
        public bool Prod { get; set; }
        /// <summary>
        /// Prod and Test are separate flags; nothing here keeps them from both being true.
        /// </summary>
        public bool Test { get; set; }
        public int Year { get; set; }
        public string Cpr { get; set; }
        public string Senr { get; set; }
        public bool SenrInCall { get; set; }
        public SkatteyderData SkatteyderD { get; set; }
        public string ErrorMessage { get; set; }
    }
}
