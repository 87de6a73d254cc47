using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tunnel.Configuration;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Tunnel;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tunnel;

/// <summary>
/// Creates the tunnel through which the cloud reaches this installation.
/// </summary>
public interface ICloudTunnelService
{
    Task<ICloudTunnel> CreateTunnelAsync(Func<ICloudTunnelConfiguratorStart, ICloudTunnelConfiguration> configure, CancellationToken cancellationToken = default);
}
