using CYLATRO.Shared.Patterns.Disposable;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Tunnel;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.Tunnel;

internal class DummyCloudTunnel : DisposableBase, ICloudTunnel
{
    private DummyCloudTunnel()
    {
    }

    /// <summary>
    /// The private constructor makes this the only instance, so callers can compare a result
    /// against DummyInstance.
    /// </summary>
    public static readonly ICloudTunnel DummyInstance = new DummyCloudTunnel();

    public bool IsConnected => false;

    public Task StartAsync(CancellationToken cancellationToken = default)
    {
        return Task.CompletedTask;
    }

    public Task StopAsync(CancellationToken cancellationToken = default)
    {
        return Task.CompletedTask;
    }
}
