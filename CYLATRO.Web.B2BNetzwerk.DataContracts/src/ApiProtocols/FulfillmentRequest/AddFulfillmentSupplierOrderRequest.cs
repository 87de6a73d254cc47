/*
 * Request that sends supplier orders as a list of InboundDto, so several inbound orders travel
 * together in a single call.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Request;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentRequest
{
    [DataContract]
    public class AddFulfillmentSupplierOrderRequest : RequestBase
    {
        [DataMember]
        public List<InboundDto> OrderList { get; set; }
    }
}
