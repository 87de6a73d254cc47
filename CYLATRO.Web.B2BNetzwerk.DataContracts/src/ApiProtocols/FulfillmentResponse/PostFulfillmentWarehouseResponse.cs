/*
 * Response that returns the stored warehouse's id as a string, alongside the shared result fields.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

    [DataContract]
    public class PostFulfillmentWarehouseResponse : ResponseBase
    {
        [DataMember]
        public string FulfillmentWarehouseId { get; set; }
    }
}
