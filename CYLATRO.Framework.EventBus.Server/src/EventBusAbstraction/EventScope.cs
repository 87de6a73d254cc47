namespace CYLATRO.Framework.EventBus.Abstraction;

/// <summary>Where an event may go: only on this host, or to the cloud, publicly or privately.</summary>
public enum EventScope
{
    Host,
    CloudPublic,
    CloudPrivate
}
