/*
 * Takes cloud events that could not be forwarded, each with a reason and an optional exception.
 */
using CloudNative.CloudEvents;

namespace CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;

/// <summary>Events that could not be forwarded.</summary>
public interface IDeadLetterQueue
{
    Task<string> AddAsync(CloudEvent cloudEvent, string reason, Exception? exception = null, CancellationToken cancellationToken = default);
}
