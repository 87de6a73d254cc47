using Microsoft.Extensions.Configuration;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tunnel.Configuration;

/// <summary>
/// Second step of a tunnel's configuration: the settings it reads.
/// </summary>
public interface ICloudTunnelConfiguratorConfiguration
{
    ICloudTunnelConfiguratorSelection WithConfiguration(IConfiguration configuration);

    ICloudTunnelConfiguratorSelection WithConfigurationFromDi();
}
