namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Order
{
    /// <summary>The SCX orders' services that the event services reach by their part.</summary>
    public interface IScxOrderService
    {
        IScxOrderRefundService RefundService { get; }

        IScxOrderCancellationMarkService CancellationService { get; }
    }
}
