using System.Collections.Concurrent;
using System.Threading;

using CYLATRO.Framework.EventBus.Server.Abstraction.Context;

namespace CYLATRO.Framework.EventBus.Server.Context;

/// <summary>
/// Provides access to the current <see cref="IMessageBrokerContext"/> instance per asynchronous flow.
/// </summary>
internal sealed class MessageBrokerContextAccessor : IMessageBrokerContextAccessor
{
    /// <summary>
    /// Contexts are keyed by client ID, so a second SetContext for the same ID replaces the earlier
    /// context.
    /// </summary>
    private readonly ConcurrentDictionary<string, IMessageBrokerContext> _contexts = new();
    /// <summary>
    /// Only the client ID flows with the async context; the context itself is looked up in the
    /// shared dictionary on each read.
    /// </summary>
    private readonly AsyncLocal<string?> _currentClientId = new();

    /// <summary>
    /// Gets the current message broker context for the active asynchronous flow.
    /// </summary>
    public IMessageBrokerContext? Context
    {
        get
        {
            var clientId = _currentClientId.Value;
            // Returns null if the flow has no client ID or if the context was removed by another
            // flow.
            return clientId == null ? null : _contexts.TryGetValue(clientId, out var context) ? context : null;
        }
    }

    /// <summary>
    /// Gets the message broker context for a specific client.
    /// </summary>
    public IMessageBrokerContext? GetContext(string clientId)
    {
        if (string.IsNullOrWhiteSpace(clientId))
            return null;

        _contexts.TryGetValue(clientId, out var context);
        return context;
    }

    /// <summary>
    /// Sets the message broker context for a specific client.
    /// </summary>
    public void SetContext(string clientId, IMessageBrokerContext context)
    {
        // A null client ID here makes the dictionary throw ArgumentNullException, unlike
        // GetContext, which returns null for blank IDs.
        _contexts[clientId] = context;
        _currentClientId.Value = clientId;
    }

    /// <summary>
    /// Removes the message broker context for a specific client.
    /// </summary>
    public void RemoveContext(string clientId)
    {
        _contexts.TryRemove(clientId, out _);
        // Clearing only in the current flow leaves other flows holding the ID, but their reads
        // then return null because the entry is gone.
        if (_currentClientId.Value == clientId)
            _currentClientId.Value = null;
    }
}
