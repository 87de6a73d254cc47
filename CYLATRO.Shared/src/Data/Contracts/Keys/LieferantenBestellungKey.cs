/*
 * Wraps a supplier order's integer identifier, kept in klieferantenBestellung, as a serializable
 * key that GetIdentifier reads back.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a supplier order.
    /// </summary>
    [DataContract]
    public class LieferantenBestellungKey : SimpleIdentityKey
    {
        public LieferantenBestellungKey(int klieferantenBestellung)
        {
            this.klieferantenBestellung = klieferantenBestellung;
        }

        /// <summary>
        /// [Key] marks the primary key for data annotations, and the protected setter limits
        /// changes to this class or subclasses.
        /// </summary>
        [Key]
        [DataMember]
        public int klieferantenBestellung { get; protected set; }

        public override int GetIdentifier()
        {
            return this.klieferantenBestellung;
        }
    }
}
