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

    /// <summary>The Wawi order (kBestellung) the till knows the receipt under; 0 for a new one.</summary>
    public int OrderId { get; set; }

    /// <summary>The till's customer number (tInetKundeShop.cShopKundenNr, else tKunde.cKundenNr).</summary>
    public string CustomerNumber { get; set; }

    public CustomerOrderBillingAddress BillingAddress { get; set; } = new CustomerOrderBillingAddress();

    public CustomerOrderShippingAddress ShippingAddress { get; set; } = new CustomerOrderShippingAddress();

    /// <summary>The customer's VAT id.</summary>
    public string TaxId { get; set; }

    /// <summary>The language of the receipt (ISO code).</summary>
    public string LanguageIso { get; set; }

    /// <summary>The shipping method's name; none means pickup.</summary>
    public string ShippingName { get; set; }

    public string Note { get; set; }

    public string Comment { get; set; }

    /// <summary>The currency's factor.</summary>
    public decimal Factor { get; set; } = 1;

    /// <summary>Which article description the order's documents show: N none, K short, L long.</summary>
    public char DescriptionType { get; set; } = 'N';
}
