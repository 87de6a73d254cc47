/*
 * Response that returns products as a list of ProductDto; no constructor creates the list, so it
 * is null until assigned.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

    [DataContract]
    public class GetFulfillmentProductListResponse : ResponseBase
    {
        [DataMember]
        public List<ProductDto> FulfillmentProducts { get; set; }
    }
}
