using CloudNative.CloudEvents;

namespace CYLATRO.Framework.EventBus.Abstraction;

public static class CloudEventExtensions
{
    /// <summary>The extension attribute that carries an event's scope.</summary>
    public const string ScopeAttribute = "scope";

    /// <summary>The event's scope from its "scope" extension attribute; an event without one stays on the host.</summary>
    public static EventScope GetEventScope(this CloudEvent cloudEvent)
    {
        return Enum.TryParse(cloudEvent[ScopeAttribute]?.ToString(), true, out EventScope scope) ? scope : EventScope.Host;
    }
}
