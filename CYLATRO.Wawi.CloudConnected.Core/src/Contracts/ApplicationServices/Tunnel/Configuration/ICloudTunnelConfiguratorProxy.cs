namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tunnel.Configuration;

/// <summary>
/// Fourth step of a tunnel's configuration: the HTTP client that forwards the requests.
/// </summary>
public interface ICloudTunnelConfiguratorProxy
{
    ICloudTunnelConfigurator WithHttpClient(string clientName);

    ICloudTunnelConfigurator WithDefaultHttpClient();
}
