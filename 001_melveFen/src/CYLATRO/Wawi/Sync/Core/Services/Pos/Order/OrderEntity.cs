using System;
using System.Collections.Generic;

namespace CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

/// <summary>
/// An order of a POS (a receipt of the till) as the POS sync receives it.
/// </summary>
public class OrderEntity
{
    /// <summary>The receipt number (the Wawi order's external order number).</summary>
    public string ExternalOrderNumber { get; set; }

    /// <summary>The till's key of the order (Pos.tAuftragMapping.kPosAuftrag); 0 where the till gives none.</summary>
    public int ExternalId { get; set; }

    /// <summary>When the till sold the receipt.</summary>
    public DateTime CreationDate { get; set; }

    /// <summary>Whether the receipt is a deposit (a part payment); its payments are not corrected.</summary>
    public bool IsDeposit { get; set; }

    /// <summary>The currency of the receipt (ISO code).</summary>
    public string CurrencyIso { get; set; }

    /// <summary>The receipt's items.</summary>
    public List<CustomerOrderItem> OrderItems { get; set; } = new List<CustomerOrderItem>();

    /// <summary>What the till asks of the Wawi for the order; null where it asks nothing.</summary>
    public OrderSettings Settings { get; set; }

    /// <summary>What was paid at the till.</summary>
    public IList<PaymentEntity> Payments { get; set; } = new List<PaymentEntity>();

    /// <summary>The Wawi order number the till gives the order, where it gives one (cAuftragsNr).</summary>
    public string OrderNumber { get; set; }

    /// <summary>The payment method of the receipt; a payment without its own method was paid by it.</summary>
    public string PaymentMethodName { get; set; }
}
