/*
 * Wraps a channel price type's int id in a typed key, serialized as a data contract; GetIdentifier
 * returns the id unchanged, so the key and its plain int carry the same number.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Wawi.Marketplace.Scx.Types.Keys
{
    /// <summary>
    /// Key of a price type of an SCX sales channel.
    /// </summary>
    [DataContract]
    public class ScxChannelPriceTypeKey : SimpleIdentityKey
    {
        public ScxChannelPriceTypeKey(int kChannelPriceType)
        {
            this.kChannelPriceType = kChannelPriceType;
        }

        /// <summary>
        /// The Key attribute marks this as the key property for readers of DataAnnotations.
        /// </summary>
        [Key]
        [DataMember]
        public int kChannelPriceType { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kChannelPriceType;
        }
    }
}
