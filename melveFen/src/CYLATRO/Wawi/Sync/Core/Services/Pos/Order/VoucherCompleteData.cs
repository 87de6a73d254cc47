using System;

namespace CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

/// <summary>
/// The voucher that an item of a POS order sold, as the voucher cloud issued it (<see cref="CustomerOrderItem.VoucherCompleteData"/>;
/// the type's name is chosen: its callers only read its members).
/// </summary>
public class VoucherCompleteData
{
    public decimal Amount { get; set; }

    public string Batch { get; set; }

    public string Code { get; set; }

    public string Pin { get; set; }

    public string VoucherId { get; set; }

    public DateTime? ValidUntil { get; set; }
}
