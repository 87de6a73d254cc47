namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums
{
    /// <summary>How the Wawi answered a channel's cancellation request (SCX.tOrderCancellationEvent.nType; chosen numbers).</summary>
    public enum ScxOrderCancellationEventType : byte
    {
        Accepted = 1,
        Denied = 2
    }
}
