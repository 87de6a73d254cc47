/*
 * Response that returns two string identifiers for a product: ObjectId and Jfpid, the field name
 * GetFulfillmentProductRequest also uses.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

    [DataContract]
    public class CreateCylatroFulfillmentProductIdResponse : ResponseBase
    {
        [DataMember]
        public string ObjectId { get; set; }

        [DataMember]
        public string Jfpid { get; set; }
    }
}
