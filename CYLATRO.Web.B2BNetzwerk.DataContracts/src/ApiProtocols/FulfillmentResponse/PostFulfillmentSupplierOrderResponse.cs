/*
 * Response that returns the integer ids of supplier orders that were added.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

    [DataContract]
    public class PostFulfillmentSupplierOrderResponse : ResponseBase
    {
        /// <summary>
        /// Starts with an empty list, so the handler can add ids directly, and an answer with no
        /// added orders holds an empty list rather than null.
        /// </summary>
        public PostFulfillmentSupplierOrderResponse()
        {
            this.AddedSupplierOrder = new List<int>();
        }

        [DataMember]
        public List<int> AddedSupplierOrder { get; set; }
    }
}
