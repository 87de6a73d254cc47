/*
 * Request that sends one warehouse description together with a user id as a plain string, on top
 * of the version and auth key from RequestBase.
 */
using System.Runtime.Serialization;

using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Request;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentRequest
{
    [DataContract]
    public class AddFulfillmentWarehouseRequest : RequestBase
    {
        [DataMember]
        public FulfillmentWarehouseDto FulfillmentWarehouse { get; set; }

        [DataMember]
        public string FulfillmentUserId { get; set; }
    }
}
