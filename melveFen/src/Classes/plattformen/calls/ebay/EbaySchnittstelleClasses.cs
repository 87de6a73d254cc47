/*
 * Plain data holders with public fields and no logic, shaped after eBay order data. An sOrder
 * carries its checkout status, external payment transactions, offered and selected shipping
 * services, the delivery address and a list of sTransaction lines. Each transaction line points to
 * a buyer, an item, a status and an optional variation with its name/value specifics.
 * sItemQuantity stands apart from the order tree and pairs an item ID with per-SKU quantities.
 * Nothing here validates or fills values, so unset strings, lists and nested objects stay null,
 * numbers stay zero and DateTime fields stay DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace melveFen.Classes.plattformen.calls.ebay
{
    /// <summary>
    /// Buyer identity and address attached to one transaction; the address fields match
    /// sShippingAddress, with EIASToken, Email and Site added.
    /// </summary>
    public class sBuyer
    {
        public string cCompanyName;
        public string CityName;
        public string Country;
        public string CountryName;
        public string EIASToken;
        public string Email;
        public string Name;
        public string Phone;
        public string PostalCode;
        public string Site;
        public string StateOrProvince;
        public string Street;
        public string Street1;
        public string Street2;
    }

    /// <summary>
    /// Checkout and payment state of an order; LastModifiedTime stays DateTime.MinValue until
    /// something assigns it.
    /// </summary>
    public class sCheckoutStatus
    {
        public string eBayPaymentStatus;
        public DateTime LastModifiedTime;
        public string PaymentInstrument;
        public string PaymentMethod;
        public string Status;
    }

    /// <summary>
    /// One payment or refund recorded outside the order itself, with its amount and its fee or
    /// credit held as decimals in the given Currency.
    /// </summary>
    public class sExternalTransaction
    {
        public string Currency;
        public string ExternalTransactionID;
        public string ExternalTransactionStatus;
        public DateTime ExternalTransactionTime;
        public decimal FeeOrCreditAmount;
        public decimal PaymentOrRefundAmount;
    }

    /// <summary>
    /// International shipping choice with the same fields as sShippingServiceOption plus
    /// ShipToLocation, an array that stays null unless it is set.
    /// </summary>
    public class sInternationalShippingServiceOption
    {
        public bool ExpeditedService;
        public string ShippingService;
        public decimal ShippingServiceCost;
        public int ShippingServicePriority;
        public int ShippingTimeMax;
        public int ShippingTimeMin;
        public string[] ShipToLocation;
    }

    public class sItem
    {
        public string ConditionDisplayName;
        public int ConditionID;
        public long ItemID;
        public string SKU;
        public string Title;
    }

    /// <summary>
    /// Quantities per item, keyed by ItemID and broken down by variation SKU in VariationQuantity.
    /// </summary>
    public class sItemQuantity
    {
        public long ItemID;
        public List<sVariationQuantity> VariationQuantity;
    }

    /// <summary>
    /// Root of the order tree; Transactions holds the purchased lines, the two option lists hold
    /// the offered shipping services and ShippingServiceSelected holds the chosen one.
    /// </summary>
    public class sOrder
    {
        public decimal AdjustmentAmount;
        public decimal AmountPaid;
        public string BuyerCheckoutMessage;
        public string BuyerPackageEnclosure;
        public string BuyerUserID;
        public string CancelStatus;
        public sCheckoutStatus CheckoutStatus;
        public DateTime CreatedTime;
        public string Currency;
        public List<sExternalTransaction> ExternalTransactions;
        public List<sInternationalShippingServiceOption> InternationalShippingServiceOptions;
        public string OrderID;
        public string OrderStatus;
        public DateTime PaidTime;
        public string PaymentHoldStatus;
        public string[] PaymentMethods;
        public decimal SalesTaxPercent;
        public int SellingManagerSalesRecordNumber;
        public DateTime ShippedTime;
        public sShippingAddress ShippingAddress;
        public List<sShippingServiceOption> ShippingServiceOptions;
        public sShippingServiceSelected ShippingServiceSelected;
        public decimal Total;
        public List<sTransaction> Transactions;
    }

    public class sShippingAddress
    {
        public string cCompanyName;
        public string CityName;
        public string Country;
        public string CountryName;
        public string Name;
        public string Phone;
        public string PostalCode;
        public string StateOrProvince;
        public string Street;
        public string Street1;
        public string Street2;
    }

    public class sShippingServiceOption
    {
        public bool ExpeditedService;
        public string ShippingService;
        public decimal ShippingServiceCost;
        public int ShippingServicePriority;
        public int ShippingTimeMax;
        public int ShippingTimeMin;
    }

    public class sShippingServiceSelected
    {
        public decimal ShippingInsuranceCost;
        public string ShippingService;
        public decimal ShippingServiceCost;
    }

    /// <summary>
    /// One purchased line of an order, tying the buyer and the item to QuantityPurchased at
    /// TransactionPrice; Variation stays null unless it is assigned.
    /// </summary>
    public class sTransaction
    {
        public sBuyer Buyer;
        public DateTime CreatedDate;
        public string Currency;
        public bool eBayPlusTransaction;
        public sItem Item;
        public int QuantityPurchased;
        public long TransactionID;
        public decimal TransactionPrice;
        public string TransactionSiteID;
        public sTransactionStatus TransactionStatus;
        public sVariation Variation;
    }

    public class sTransactionStatus
    {
        public string InquiryStatus;
        public string PaymentHoldStatus;
        public string ReturnStatus;
    }

    /// <summary>
    /// Variation of an item, described by the name/value pairs in VariationSpecifics.
    /// </summary>
    public class sVariation
    {
        public string SKU;
        public List<sVariationSpecific> VariationSpecifics;
        public string VariationTitle;
        public string VariationViewItemURL;
    }

    public class sVariationQuantity
    {
        public int Quantity;
        public string SKU;
    }

    public class sVariationSpecific
    {
        public string Name;
        public string Value;
    }
}
