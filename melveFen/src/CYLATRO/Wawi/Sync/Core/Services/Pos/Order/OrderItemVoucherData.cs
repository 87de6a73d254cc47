namespace CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

/// <summary>
/// The voucher an item of a POS order without an article carries (<see cref="CustomerOrderItem.VoucherData"/>), with the voucher
/// cloud's booking of it; the type's name is chosen: its callers only read its members.
/// </summary>
public class OrderItemVoucherData
{
    /// <summary>The voucher (its code); an item without an article that names one is a voucher position.</summary>
    public string VoucherId { get; set; }

    /// <summary>The voucher cloud's booking of the voucher on the order.</summary>
    public string VoucherUsageId { get; set; }
}
