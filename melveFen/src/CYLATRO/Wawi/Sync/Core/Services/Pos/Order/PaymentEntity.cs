namespace CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

/// <summary>
/// A payment of a POS order (<see cref="OrderEntity.Payments"/>); its name is chosen: its callers only iterate it.
/// </summary>
public class PaymentEntity
{
    /// <summary>The amount paid.</summary>
    public decimal Amount { get; set; }

    /// <summary>The Wawi payment (kZahlung) the till knows the payment under; 0 or less for a new one.</summary>
    public int PaymentId { get; set; }

    /// <summary>The payment method; empty where the receipt's method (<see cref="OrderEntity.PaymentMethodName"/>) was used.</summary>
    public string PaymentMethodName { get; set; }

    /// <summary>The till's transaction of the payment; empty where it has none.</summary>
    public string ExternalTransactionId { get; set; }

    /// <summary>The voucher the payment redeemed (its code), where it redeemed one.</summary>
    public string VoucherId { get; set; }

    /// <summary>The voucher cloud's booking of the redemption; a payment with one is a voucher redemption.</summary>
    public string VoucherUsageId { get; set; }
}
