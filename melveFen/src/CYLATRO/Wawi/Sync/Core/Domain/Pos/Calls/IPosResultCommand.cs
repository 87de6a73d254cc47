namespace CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;

/// <summary>
/// The answer the POS sync core hands back to the till for one of its orders (the facade's
/// SyncCoreService.CreateOrUpdatePosAuftrag): how the order went, and the till's number of it.
/// </summary>
public interface IPosResultCommand
{
    /// <summary>The till's order number (the Wawi order's external order number).</summary>
    string ExternalOrderId { get; }

    /// <summary>"OK", "WARNING" or "ERROR" (a cancellation answers "error").</summary>
    string Status { get; }

    /// <summary>Why the order was not taken as it came; empty when it was.</summary>
    string Message { get; }
}
