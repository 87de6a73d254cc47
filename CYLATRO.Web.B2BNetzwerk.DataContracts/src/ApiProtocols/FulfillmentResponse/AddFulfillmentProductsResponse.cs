/*
 * Response that returns a list of FulfillmentProductKey values for the products that were added.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;

    [DataContract]
    public class AddFulfillmentProductsResponse : ResponseBase
    {
        /// <summary>
        /// Starts the key list empty, so code filling the response can add keys at once without a
        /// null check first.
        /// </summary>
        public AddFulfillmentProductsResponse()
        {
            this.FulfillmentProductKeys = new List<FulfillmentProductKey>();
        }

        [DataMember]
        public List<FulfillmentProductKey> FulfillmentProductKeys { get; set; }
    }
}
