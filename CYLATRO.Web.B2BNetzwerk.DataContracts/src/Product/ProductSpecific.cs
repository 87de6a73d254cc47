using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    /// <summary>
    ///     specific for a product / can be used for filtering products
    /// </summary>
    [DataContract]
    public class ProductSpecific
    {
        /// <summary>
        /// Links a product to one specific value, one row per pair.
        /// </summary>
        [DataMember]
        public int id { get; set; }

        [DataMember]
        public int productId { get; set; }

        /// <summary>
        /// Duplicate pairs are not prevented by this type.
        /// </summary>
        [DataMember]
        public int specificValueId { get; set; }
    }
}
