/*
 * Wraps the int id of a shop's channel row in a typed key, serialized as a data contract, whose
 * identifier is that id unchanged.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Wawi.Marketplace.Scx.Types.Keys
{
    /// <summary>
    /// Key of a shop's SCX sales channel (dbo.tShopScx).
    /// </summary>
    [DataContract]
    public class ScxShopKey : SimpleIdentityKey
    {
        public ScxShopKey(int kShopScx)
        {
            this.kShopScx = kShopScx;
        }

        [Key]
        [DataMember]
        public int kShopScx { get; protected set; }

        /// <summary>
        /// Returns the stored id as it is, for example 5 for a key built from 5.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kShopScx;
        }
    }
}
