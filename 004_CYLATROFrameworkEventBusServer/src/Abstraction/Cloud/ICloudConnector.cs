namespace CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;

/// <summary>Forwards queued events to the cloud broker.</summary>
public interface ICloudConnector
{
    Task StartAsync(CancellationToken cancellationToken = default);

    Task StopAsync(CancellationToken cancellationToken = default);
}
