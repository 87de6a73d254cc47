using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a shop module licence.
    /// </summary>
    [DataContract]
    public class ShopModuleLicenseKey : SimpleIdentityKey
    {
        /// <summary>
        /// A new key: its identifier is 0.
        /// </summary>
        public ShopModuleLicenseKey() : this(0)
        {
        }

        public ShopModuleLicenseKey(int kShopModuleLicense)
        {
            this.kShopModuleLicense = kShopModuleLicense;
        }

        [Key]
        [DataMember]
        public int kShopModuleLicense { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kShopModuleLicense;
        }
    }
}
