/*
 * Kinds of fulfillment booking; Unknown comes first and so is the default.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    public enum FulfillmentBookingType
    {
        Unknown,
        Incoming,
        Outgoing,
        Adjustment,
        Inventory,
        ConditionChange,
        Zielbestandssetzung
    }
}
