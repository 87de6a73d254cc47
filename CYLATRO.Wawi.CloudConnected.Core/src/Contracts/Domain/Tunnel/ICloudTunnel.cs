namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Tunnel;

/// <summary>
/// The tunnel through which the cloud reaches this installation.
/// </summary>
public interface ICloudTunnel : IDisposable
{
    bool IsConnected { get; }

    Task StartAsync(CancellationToken cancellationToken = default);

    Task StopAsync(CancellationToken cancellationToken = default);
}
