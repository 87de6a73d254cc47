/*
 * Wraps an offer's long id in a typed key, serialized as a data contract, whose int identifier is
 * that id narrowed with an overflow check.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Wawi.Marketplace.Scx.Types.Keys
{
    /// <summary>
    /// Key of an SCX offer (SCX.tOffer).
    /// </summary>
    [DataContract]
    public class ScxOfferKey : SimpleIdentityKey
    {
        public ScxOfferKey(long kOffer)
        {
            this.kOffer = kOffer;
        }

        [Key]
        [DataMember]
        public long kOffer { get; protected set; }

        /// <summary>
        /// For example, kOffer 42 returns 42, while 2147483648 throws an OverflowException instead
        /// of wrapping around.
        /// </summary>
        public override int GetIdentifier()
        {
            return checked((int)this.kOffer);
        }
    }
}
