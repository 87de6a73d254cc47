/*
 * Identifies an order by its integer kAuftrag, the value it serializes and returns from
 * GetIdentifier.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an order.
    /// </summary>
    [DataContract]
    public class AuftragKey : SimpleIdentityKey
    {
        /// <summary>
        /// The only constructor: every key gets its number here.
        /// </summary>
        public AuftragKey(int kAuftrag)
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
