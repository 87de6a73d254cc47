namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tunnel.Configuration;

/// <summary>
/// First step of a tunnel's configuration: the application it serves.
/// </summary>
public interface ICloudTunnelConfiguratorStart
{
    ICloudTunnelConfiguratorConfiguration ForApplication(string applicationType);
}
