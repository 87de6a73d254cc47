/*
 * Holds fixed Amazon fulfillment-center identifiers, one default and four regional ones. It also
 * holds the lister key name for the fulfillment-center field.
 */
namespace melveFen.Classes.plattformen
{
    public static class AmazonFesteWerte
    {
        public const string FulfillmentCenterIdDefault = "DEFAULT";
        public const string FulfillmentCenterIdEu = "AMAZON_EU";
        public const string FulfillmentCenterIdNa = "AMAZON_NA";
        public const string FulfillmentCenterIdFe = "AMAZON_FE";
        public const string FulfillmentCenterIdUs = "AMAZON_US";
        public const string ListerKeyFulfillmentCenterId = "fulfillment_center_id";
    }
}
