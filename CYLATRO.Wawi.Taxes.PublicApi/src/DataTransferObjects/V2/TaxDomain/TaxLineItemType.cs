using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;

/// <summary>
/// Specifies a certain tax line item type
/// </summary>
[Serializable]
public enum TaxLineItemType
{
    /// <summary>
    /// CUSTOM
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(Custom), Description = "Custom line item")]
    Custom = 0,

    /// <summary>
    /// ITEM
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(Item), Description = nameof(Item))]
    Item = 1,

    /// <summary>
    /// SHIPPING
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(Shipping), Description = nameof(Shipping))]
    Shipping = 2,

    /// <summary>
    /// COUPON
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(Coupon), Description = nameof(Coupon))]
    Coupon = 3,

    /// <summary>
    /// VOUCHER
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(Voucher), Description = nameof(Voucher))]
    Voucher = 4,

    /// <summary>
    /// PAYMENT
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(Payment), Description = nameof(Payment))]
    Payment = 5,

    /// <summary>
    /// SHIPPING_SURCHARGE
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(ShippingSurcharge), Description = "Shipping surcharge")]
    ShippingSurcharge = 6,

    /// <summary>
    /// NEW_CUSTOMER_COUPON
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(NewCustomerCoupon), Description = "New customer coupon")]
    NewCustomerCoupon = 7,

    /// <summary>
    /// CASH_ON_DELIVERY
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(CashOnDelivery), Description = "Cash on delivery")]
    CashOnDelivery = 8,

    /// <summary>
    /// SHIPPING_SURCHARGE_ITEM
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(ShippingSurchargeItem), Description = "Shipping surcharge item")]
    ShippingSurchargeItem = 9,

    /// <summary>
    /// PACKING
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(Packing), Description = nameof(Packing))]
    Packing = 10,

    /// <summary>
    /// GIFT_FOR_FREE
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(GiftForFree), Description = "Gift for free")]
    GiftForFree = 11,

    /// <summary>
    /// TRUSTEDSHOPS
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(TrustedShops), Description = nameof(TrustedShops))]
    TrustedShops = 12,

    /// <summary>
    /// INTEREST_PREMIUM
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(InterestPremium), Description = "Interest premium")]
    InterestPremium = 13,

    /// <summary>
    /// PROCESSING_FEE
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(ProcessingFee), Description = "Processing fee")]
    ProcessingFee = 14,

    /// <summary>
    /// CARTON
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(Carton), Description = nameof(Carton))]
    Carton = 15,

    /// <summary>
    /// RETURN_DELIVERY
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(ReturnDelivery), Description = "Return delivery")]
    ReturnDelivery = 16,

    /// <summary>
    /// MULTI_PURPOSE_VOUCHER
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(MultiPurposeVoucher), Description = "Multi-purpose voucher")]
    MultiPurposeVoucher = 17,

    /// <summary>
    /// MULTI_PURPOSE_VOUCHER_DIGITAL
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(MultiPurposeVoucherDigital), Description = "Multi-purpose voucher (digital)")]
    MultiPurposeVoucherDigital = 18,

    /// <summary>
    /// SINGLE_PURPOSE_VOUCHER
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(SinglePurposeVoucher), Description = "Single-purpose voucher")]
    SinglePurposeVoucher = 19,

    /// <summary>
    /// SINGLE_PURPOSE_VOUCHER_DIGITAL
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(SinglePurposeVoucherDigital), Description = "Single-purpose voucher (digital)")]
    SinglePurposeVoucherDigital = 20,

    /// <summary>
    /// SINGLE_PURPOSE_VOUCHER_REDEMPTION
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(SinglePurposeVoucherRedemption), Description = "Single-purpose voucher redemption")]
    SinglePurposeVoucherRedemption = 21,
}
