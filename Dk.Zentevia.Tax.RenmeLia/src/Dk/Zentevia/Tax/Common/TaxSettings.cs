using System;
using System.ServiceModel;
using Dk.Zentevia.Tax.RenmeLia.Client;
using Dk.Zentevia.Tax.RenmeLia.Properties;

namespace Dk.Zentevia.Tax.Common
{
    /// <summary>
    /// The endpoint of the R75 or the RenmeLia service, test or production. The addresses are
    /// application settings in RenmeLia.exe.config.
    /// </summary>
    public class TaxSettings : ITaxSettings
    {
        private TaxSettings(bool prod, string address)
        {
            Prod = prod;
            EndpointAddress = SKATClient.GetEndpointAddress(prod, new Uri(address));
        }

        public EndpointAddress EndpointAddress { get; private set; }

        public bool Prod { get; private set; }

        public static TaxSettings ForR75(bool prod)
        {
            return new TaxSettings(prod, prod ? Settings.Default.R75ProdAddress : Settings.Default.R75TestAddress);
        }

        public static TaxSettings ForRenmeLia(bool prod)
        {
            return new TaxSettings(prod, prod ? Settings.Default.RenmeLiaProdAddress : Settings.Default.RenmeLiaTestAddress);
        }
    }
}
