/*
 * Response that lists deleted products as strings, whereas FulfillmentDeleteResponse returns only
 * counts.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

    [DataContract]
    public class ProductsDeleteResponse : ResponseBase
    {
        [DataMember]
        public List<string> ProductsDeleted { get; set; }
    }
}
