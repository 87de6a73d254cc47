using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    /// <summary>
    ///     Data contract for special prices of a product list (specialPrice list)
    /// </summary>
    [DataContract]
    public class ProductSpecialPriceItem
    {
        /// <summary>
        /// Each item pairs one customer group with a net price for the parent special price.
        /// </summary>
        [DataMember]
        public int customerGroupId { get; set; }

        [DataMember]
        public int productSpecialPriceId { get; set; }

        /// <summary>
        /// Net amount as double, so sums and comparisons are subject to binary rounding.
        /// </summary>
        [DataMember]
        public double priceNet { get; set; }
    }
}
