namespace CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;

/// <summary>The cloud connection of this broker (configuration section "CloudSettings").</summary>
public interface IMessageBrokerCloudSettings
{
    Guid? TenantId { get; }

    string? TenantSlug { get; }

    string? Environment { get; }

    bool IsCloudConnected { get; }
}
