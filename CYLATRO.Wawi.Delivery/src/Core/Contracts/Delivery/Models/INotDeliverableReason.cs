using CYLATRO.Wawi.Sales.Types.Shared;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Models;

/// <summary>
/// Represents the reason why an order cannot be delivered.
/// </summary>
public interface INotDeliverableReason
{
    NotDeliverableReasonType ReasonType { get; }
    string Message { get; }
}
