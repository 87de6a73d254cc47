/*
 * Data contract for a product's special price header: a date window, a stock limit and several
 * flags, serialized together with its list of per-customer-group price items.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    /// <summary>
    ///     Data contract for special prices of a product list (specialPrice list)
    /// </summary>
    [DataContract]
    public class ProductSpecialPrice
    {
        [DataMember]
        public int id { get; set; }

        [DataMember]
        public int productId { get; set; }

        [DataMember]
        public System.DateTime activeFromDate { get; set; }

        [DataMember]
        public System.DateTime activeUntilDate { get; set; }

        /// <summary>
        /// Flag paired with activeFromDate and activeUntilDate; the contract holds both dates even
        /// when the flag is false and applies neither.
        /// </summary>
        [DataMember]
        public bool considerDateLimit { get; set; }

        /// <summary>
        /// Flag paired with stockLimit, which is a plain int with no range set here.
        /// </summary>
        [DataMember]
        public bool considerStockLimit { get; set; }

        [DataMember]
        public bool isActive { get; set; }

        [DataMember]
        public int stockLimit { get; set; }

        /// <summary>
        ///     child items / special prices
        /// </summary>
        [DataMember]
        public List<ProductSpecialPriceItem> items { get; set; }
    }
}
