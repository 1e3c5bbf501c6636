/*
 * Hooks a MyClientMessageInspector into a WCF client endpoint so its messages pass through that
 * inspector; only the client-side hook does work, and the binding, dispatch and validation hooks
 * are left empty.
 */
namespace Dk.Zentevia.Tax.RenmeLia
{
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    /// <summary>
    /// Adds a MyClientMessageInspector, writing its files under LogName, to the client endpoint.
    /// </summary>
    public class MyEndpointBehavior : IEndpointBehavior
    {
        public string LogName { get; set; }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // LogName is copied when WCF applies the behavior, so it must be set before the client
            // channel is opened.
            clientRuntime.MessageInspectors.Add(new MyClientMessageInspector { logName = LogName });
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
