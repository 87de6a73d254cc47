/*
 * Reports stock and reserved stock as doubles for one product id, warehouse id and merchant id,
 * each id held as a string.
 */
using System.Runtime.Serialization;
using CYLATRO.Data.Contracts.Const;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class CurrentStockLevel
    {
        [DataMember]
        public string Jfpid { get; set; }

         [DataMember]
        public string WarehouseId { get; set; }

         [DataMember]
        public double StockLevel { get; set; }

         [DataMember]
        public double ReservedStockLevel { get; set; }

        [DataMember]
        public string MerchantId { get; set; }
    }
}
