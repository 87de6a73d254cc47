/*
 * Mutable data holder for one imported sales order. It carries header data, the customer with
 * separate shipping and billing addresses, order lines, payments, the platform, and document
 * options for creating and printing delivery notes, bills and orders. The enum types come from the
 * platform and sales libraries through these using directives and aliases.
 */
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using static prireTec.classes.solsaTec.cylatroPlattform;
using ReadOnlyTyp = prireTec.classes.solsaTec.Verkauf.cylatroAuftragBase.ReadOnlyTyp;
using ExterneRechnungTyp = prireTec.classes.solsaTec.Verkauf.cylatroAuftragBase.ExterneRechnungTyp;

namespace melveFen.Classes.Auftragsimport.Models;

public class CustomerOrder
{
    public int OrderId { get; set; }

    public string? OrderNumber { get; set; }

    public string? Note { get; set; }

    public DateTime? CreationDate { get; set; }

    public int DeliveryId { get; set; }

    public string? CurrencyIso { get; set; }

    public int LanguageId { get; set; }

    public int PaymentModuleId { get; set; }

    public DateTime? DeliveryDate { get; set; }

    public string? ExternalOrderNumber { get; set; }

    public string? Comment { get; set; }

    public string? DescriptionType { get; set; }

    /// <summary>
    /// Customer, the addresses, PaymentInfo, OrderItems and Payments have no initializer and stay
    /// null until assigned.
    /// </summary>
    public Customer Customer { get; set; }

    public CustomerOrderShippingAddress ShippingAddress { get; set; }

    public CustomerOrderBillingAddress BillingAddress { get; set; }

    public PaymentInfo PaymentInfo { get; set; }

    public List<CustomerOrderItem> OrderItems { get; set; }

    public int CompanyId { get; set; }

    public int UserId { get; set; }

    public List<CustomerOrderPayment> Payments { get; set; }

    public int Payment { get; set; }

    /// <summary>
    /// Factor is decimal while ShipFromCurrencyFactor is a nullable double, so combining them needs
    /// an explicit conversion.
    /// </summary>
    public decimal Factor { get; set; }

    public PlattformTyp Plattform { get; set; }

    public bool CreateDeliveryNote { get; set; }

    public bool PrintDeliveryNote { get; set; }

    public int DeliveryNoteForm { get; set; }

    public bool CreateBill { get; set; }

    /// <summary>
    /// BillNumber, SalesTaxIdentificationNumber, ShippingCountryIso and ShipFromCountryCurrency are
    /// non-nullable strings without initializers, so they start as null despite their declared
    /// type.
    /// </summary>
    public string BillNumber { get; set; }

    public bool PrintBill { get; set; }

    public int BillForm { get; set; }

    public bool PrintOrder { get; set; }

    public int OrderForm { get; set; }

    public int Priority { get; set; }

    public ReadOnlyTyp IsReadOnly { get; set; }

    public ExterneRechnungTyp IsExternalInvoice { get; set; }

    public int ShopId { get; set; }

    public string SalesTaxIdentificationNumber { get; set; }

    public string ShippingCountryIso { get; set; }

    public string ShipFromCountryCurrency { get; set; }

    public double? ShipFromCurrencyFactor { get; set; }

    /// <summary>
    /// Defaults to an order (Auftrag) when the source does not set a type.
    /// </summary>
    public Auftragstyp Typ { get; set; } = Auftragstyp.Auftrag;

    public bool IsReverseCharge { get; set; }
}
