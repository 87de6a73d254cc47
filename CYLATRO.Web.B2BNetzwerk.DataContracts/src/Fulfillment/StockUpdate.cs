/*
 * Groups stock bookings for one merchant into a single message. Both the merchant id and the list
 * are marked required.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class StockUpdate
    {
        [Required]
        [DataMember]
        public string MerchantId { get; set; }

        [DataMember]
        [Required]
        public List<StockHistoryDto> StockHistoryList { get; set; }
    }

}
