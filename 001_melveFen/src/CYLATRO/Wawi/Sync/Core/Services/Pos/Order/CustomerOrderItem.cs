namespace CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

/// <summary>
/// An item of a POS order (<see cref="OrderEntity.OrderItems"/>).
/// </summary>
public class CustomerOrderItem
{
    /// <summary>The Wawi order position the item was written to (Verkauf.tAuftragPosition).</summary>
    public int AuftragPositionId { get; set; }

    /// <summary>The Wawi order position of the item as the till knows it (kBestellPos).</summary>
    public int OrderPositionId { get; set; }

    /// <summary>The voucher the item sold, where it sold one.</summary>
    public VoucherCompleteData VoucherCompleteData { get; set; }
}
