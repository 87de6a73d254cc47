/*
 * Request that sends one outbound order as an OutboundDto, together with the version and auth key
 * that every RequestBase carries.
 */
using System.Runtime.Serialization;

using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Request;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentRequest
{
    [DataContract]
    public class AddFulfillmentOrderRequest : RequestBase
    {
        [DataMember]
        public OutboundDto Order { get; set; }
    }
}
