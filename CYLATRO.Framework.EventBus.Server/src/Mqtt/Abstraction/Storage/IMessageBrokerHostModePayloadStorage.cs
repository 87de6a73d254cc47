namespace CYLATRO.Framework.EventBus.Mqtt.Abstraction.Storage;

public interface IMessageBrokerHostModePayloadStorage
{
    /// <summary>Returns the stored payload, or null when the host has stored none.</summary>
    Task<MessageBrokerHostModePayload?> LoadAsync(CancellationToken cancellationToken = default);
}
