namespace CYLATRO.Framework.EventBus.Server.Abstraction.Routing;

/// <summary>Host: the broker runs beside one host program; Client: it serves the clients of a database.</summary>
public enum BrokerMode
{
    Host,
    Client
}
