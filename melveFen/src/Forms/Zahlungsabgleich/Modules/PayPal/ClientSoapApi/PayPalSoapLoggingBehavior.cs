using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.ClientSoapApi;

/// <summary>
/// Endpoint behaviour of the extended logging: puts a <see cref="PayPalSoapMessageInspector"/> on the client, so every
/// SOAP request and response is written to its log file.
/// </summary>
internal sealed class PayPalSoapLoggingBehavior : IEndpointBehavior
{
    public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
    {
    }

    public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
    {
        clientRuntime.ClientMessageInspectors.Add(new PayPalSoapMessageInspector());
    }

    public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
    {
    }

    public void Validate(ServiceEndpoint endpoint)
    {
    }
}
