/*
 * Request that sends stock history entries grouped under a string key per supplier, each key
 * mapping to its own list of StockHistoryDto.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Request;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentRequest
{
    [DataContract]
    public class PostFulfillmentStockUpdateRequest : RequestBase
    {
        [DataMember]
        public Dictionary<string, List<StockHistoryDto>> StockUpdatePerSupplier { get; set; }
    }
}
