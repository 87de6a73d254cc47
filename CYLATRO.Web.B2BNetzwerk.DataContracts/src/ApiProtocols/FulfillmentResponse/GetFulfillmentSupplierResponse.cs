/*
 * Response that returns a supplier, modelled with the Customer contract type, in
 * FulfillmentSupplier along with the shared result fields.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Customer;

    [DataContract]
    public class GetFulfillmentSupplierResponse : ResponseBase
    {
        [DataMember]
        public Customer FulfillmentSupplier { get; set; }
    }
}
