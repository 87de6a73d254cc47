using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an offer: the order row (Verkauf.tAuftrag) of an offer (in no file; written for the dispatcher bus's offer
    /// payload, which keys it by the offer's kAuftrag).
    /// </summary>
    [DataContract]
    public class AngebotKey : SimpleIdentityKey
    {
        /// <summary>
        /// A new key: its identifier is 0.
        /// </summary>
        public AngebotKey() : this(0)
        {
        }

        public AngebotKey(int kAuftrag)
        {
            this.kAuftrag = kAuftrag;
        }

        [Key]
        [DataMember]
        public int kAuftrag { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kAuftrag;
        }
    }
}
