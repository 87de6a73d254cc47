/*
 * Names the kinds of line item, each pinned to an explicit integer from 0 to 21, so reordering the
 * members leaves their numbers unchanged.
 */
namespace CYLATRO.Wawi.Sales.Types.Shared;

public enum LineItemType
{
    /// <summary>
    /// Custom is 0, the value an unset field of this type holds.
    /// </summary>
    Custom = 0,
    Item = 1,
    Shipping = 2,
    Coupon = 3,
    Voucher = 4,
    Payment = 5,
    ShippingSurcharge = 6,
    NewCustomerCoupon = 7,
    CashOnDelivery = 8,
    ShippingSurchargeItem = 9,
    Packing = 10,
    GiftForFree = 11,
    TrustedShops = 12,
    InterestPremium = 13,
    ProcessingFee = 14,
    Carton = 15,
    ReturnDelivery = 16,
    MultiPurposeVoucher = 17,
    MultiPurposeVoucherDigital = 18,
    SinglePurposeVoucher = 19,
    SinglePurposeVoucherDigital = 20,
    SinglePurposeVoucherRedemption = 21
}
