/*
 * Response that returns one CurrentStockLevel in Stock; the property is null unless the sender
 * assigns it a value.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

    [DataContract]
    public class GetFulfillmentStockUpdateResponse : ResponseBase
    {
        [DataMember]
        public CurrentStockLevel Stock { get; set; }
    }
}
