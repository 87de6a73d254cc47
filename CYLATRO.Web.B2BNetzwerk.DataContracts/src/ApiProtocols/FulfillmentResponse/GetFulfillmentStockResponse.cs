/*
 * Response that returns several stock levels as a list of CurrentStockLevel, while
 * GetFulfillmentStockUpdateResponse returns only a single one.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

    [DataContract]
    public class GetFulfillmentStockResponse : ResponseBase
    {
        [DataMember]
        public List<CurrentStockLevel> Stock { get; set; }
    }
}
