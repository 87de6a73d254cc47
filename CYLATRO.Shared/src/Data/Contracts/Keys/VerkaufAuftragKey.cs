using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a sales order.
    /// </summary>
    [DataContract]
    public class VerkaufAuftragKey : SimpleIdentityKey
    {
        /// <summary>
        /// A new key: its identifier is 0.
        /// </summary>
        public VerkaufAuftragKey() : this(0)
        {
        }

        public VerkaufAuftragKey(int kAuftrag)
        {
            this.kAuftrag = kAuftrag;
        }

        /// <summary>Kein Auftrag (Schlüssel 0).</summary>
        public static VerkaufAuftragKey Empty => new VerkaufAuftragKey(0);

        [Key]
        [DataMember]
        public int kAuftrag { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kAuftrag;
        }
    }
}
