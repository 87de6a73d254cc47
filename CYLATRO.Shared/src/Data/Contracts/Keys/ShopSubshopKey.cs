/*
 * Turns a subshop's integer identifier into a serializable key object; the identifier is set once
 * in the constructor.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a subshop of an online shop.
    /// </summary>
    [DataContract]
    public class ShopSubshopKey : SimpleIdentityKey
    {
        public ShopSubshopKey(int kShopSubshop)
        {
            this.kShopSubshop = kShopSubshop;
        }

        [Key]
        [DataMember]
        public int kShopSubshop { get; protected set; }

        /// <summary>
        /// Returns kShopSubshop unchanged, so two keys built from the same number report the same
        /// identifier.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kShopSubshop;
        }
    }
}
