/*
 * Response that returns a single FulfillmentStockHistoryKey named MaxReceivedKey after a stock
 * update post, rather than one key per update.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;

    [DataContract]
    public class PostFulfillmentStockUpdateResponse : ResponseBase
    {
        [DataMember]
        public FulfillmentStockHistoryKey MaxReceivedKey { get; set; }
    }
}
