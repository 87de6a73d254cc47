/*
 * Stock snapshot for one merchant's product in one warehouse, identified by Jfpid and Jfwid, with
 * the current level and the list of stock changes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class FulfillmentStock
    {
        [DataMember]
        public string ProductId { get; set; }

        [DataMember]
        public string Jfpid { get; set; }

        [DataMember]
        public string MerchantId { get; set; }

        [DataMember]
        public string Jfwid { get; set; }

        [DataMember]
        public double StockLevel { get; set; }

        [DataMember]
        public List<FulfillmentStockChanges> StockChanges { get; set; }

    }

}
