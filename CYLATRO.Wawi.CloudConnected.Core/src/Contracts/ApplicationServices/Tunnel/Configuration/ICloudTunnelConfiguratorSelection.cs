namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tunnel.Configuration;

/// <summary>
/// Third step of a tunnel's configuration: the local address the cloud's requests go to.
/// </summary>
public interface ICloudTunnelConfiguratorSelection
{
    ICloudTunnelConfiguratorProxy WithProxy(Uri proxyBaseUri);
}
