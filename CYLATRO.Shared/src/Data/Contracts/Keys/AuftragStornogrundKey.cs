using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an order's cancellation reason (Verkauf.tAuftragStornogrund, as the statistics' filter of the reasons reads it).
    /// </summary>
    [DataContract]
    public class AuftragStornogrundKey : SimpleIdentityKey
    {
        public AuftragStornogrundKey(int kAuftragStornogrund)
        {
            this.kAuftragStornogrund = kAuftragStornogrund;
        }

        /// <summary>
        /// The reason "other", for a cancellation that no user chose a reason for (the order imports'), numbered as
        /// <see cref="RechnungStornogrundKey.Sonstiges"/>.
        /// </summary>
        public static AuftragStornogrundKey Sonstiges => new AuftragStornogrundKey(1);

        [Key]
        [DataMember]
        public int kAuftragStornogrund { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kAuftragStornogrund;
        }
    }
}
