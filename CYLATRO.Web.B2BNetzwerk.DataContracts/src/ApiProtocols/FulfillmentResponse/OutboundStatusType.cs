/*
 * Holds the status values an outbound can report back; DataContract and EnumMember let the
 * serializer send them by name rather than by number.
 */
using System.Runtime.Serialization;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Category;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    [DataContract]
    public enum OutboundStatusType
    {
        [EnumMember] Created,
        [EnumMember] Pending,
        [EnumMember] Shipped,
        [EnumMember] Canceled,
        [EnumMember] Completed,
        [EnumMember] Picking
    }
}
