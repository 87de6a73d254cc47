/*
 * Enumerates SCX metadata kinds, each with an explicit integer from 0 to 6.
 */
namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Enums;

public enum ScxMetaDataType
{
    Category = 0,
    CategoryAttributes = 1,
    GlobalAttributes = 2,
    SellerAttributesRequest = 3,
    PriceTypes = 4,
    ShippingRules = 5,
    PaymentRules = 6
}
