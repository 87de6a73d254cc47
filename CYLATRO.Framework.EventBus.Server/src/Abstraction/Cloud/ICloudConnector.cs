using CloudNative.CloudEvents;

namespace CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;

/// <summary>Forwards queued events to the cloud broker.</summary>
public interface ICloudConnector
{
    /// <summary>Whether the connection to the cloud broker stands.</summary>
    bool IsConnected { get; }

    Task StartAsync(CancellationToken cancellationToken = default);

    Task StopAsync(CancellationToken cancellationToken = default);

    /// <summary>Queues the event for delivery to the cloud.</summary>
    Task SendToCloudAsync(CloudEvent cloudEvent, CancellationToken cancellationToken = default);
}
