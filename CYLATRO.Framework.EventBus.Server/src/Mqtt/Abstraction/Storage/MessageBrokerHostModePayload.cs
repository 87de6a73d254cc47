namespace CYLATRO.Framework.EventBus.Mqtt.Abstraction.Storage;

/// <summary>The credentials that the host program hands to the broker in host mode.</summary>
public sealed class MessageBrokerHostModePayload
{
    public string UserName { get; set; } = string.Empty;

    public string Password { get; set; } = string.Empty;

    public string GetPassword() => Password;
}
