using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an online shop.
    /// </summary>
    [DataContract]
    public class ShopKey : SimpleIdentityKey
    {
        public ShopKey(int kShop)
        {
            this.kShop = kShop;
        }

        /// <summary>
        /// The Wawi itself, held as shop 0.
        /// </summary>
        public static ShopKey QuadeDorShopKey => new ShopKey(0);

        [Key]
        [DataMember]
        public int kShop { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kShop;
        }
    }
}
