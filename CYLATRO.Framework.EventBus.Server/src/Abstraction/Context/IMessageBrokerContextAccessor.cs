namespace CYLATRO.Framework.EventBus.Server.Abstraction.Context;

/// <summary>Holds the contexts of the connected clients and the one of the current flow.</summary>
public interface IMessageBrokerContextAccessor
{
    IMessageBrokerContext? Context { get; }

    IMessageBrokerContext? GetContext(string clientId);

    void SetContext(string clientId, IMessageBrokerContext context);

    void RemoveContext(string clientId);
}
