using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an invoice's cancellation reason (Rechnung.tRechnungStornogrund, as the statistics' filter of the reasons reads it).
    /// </summary>
    [DataContract]
    public class RechnungStornogrundKey : SimpleIdentityKey
    {
        public RechnungStornogrundKey(int kRechnungStornogrund)
        {
            this.kRechnungStornogrund = kRechnungStornogrund;
        }

        /// <summary>
        /// The reason "other", for a cancellation that no user chose a reason for (the program's own, or the sales window's).
        /// </summary>
        public static RechnungStornogrundKey Sonstiges => new RechnungStornogrundKey(1);

        [Key]
        [DataMember]
        public int kRechnungStornogrund { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kRechnungStornogrund;
        }
    }
}
