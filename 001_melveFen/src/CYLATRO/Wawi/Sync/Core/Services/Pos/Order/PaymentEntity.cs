namespace CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

/// <summary>
/// A payment of a POS order (<see cref="OrderEntity.Payments"/>); its name is chosen: its callers only iterate it.
/// </summary>
public class PaymentEntity
{
    /// <summary>The amount paid.</summary>
    public decimal Amount { get; set; }
}
