using System.ServiceModel;

namespace Dk.Zentevia.Tax.Common
{
    /// <summary>
    /// Where a SKAT service is called: its endpoint, and whether it is the production service
    /// (which decides the gateway certificate).
    /// </summary>
    public interface ITaxSettings
    {
        EndpointAddress EndpointAddress { get; }

        bool Prod { get; }
    }
}
