/*
 * Response that returns one product in the ProductDto shape rather than the ProductDetailsDto used
 * by FindFulfillmentProductResponse.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

    [DataContract]
    public class GetFulfillmentProductResponse : ResponseBase
    {
        [DataMember]
        public ProductDto Product { get; set; }
    }
}
