/*
 * Response that returns the found product in the ProductDetailsDto shape, unlike
 * GetFulfillmentProductResponse, which returns a ProductDto.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

    [DataContract]
    public class FindFulfillmentProductResponse : ResponseBase
    {
        [DataMember]
        public ProductDetailsDto FulfillmentProduct { get; set; }
    }
}
