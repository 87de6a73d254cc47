/*
 * Holds a supplier's integer identifier as a data contract key, and GetIdentifier returns it
 * unchanged.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a supplier.
    /// </summary>
    [DataContract]
    public class LieferantKey : SimpleIdentityKey
    {
        /// <summary>
        /// The value is taken without validation, so 0 or a negative number becomes the identifier
        /// as is.
        /// </summary>
        public LieferantKey(int kLieferant)
        {
            this.kLieferant = kLieferant;
        }

        [Key]
        [DataMember]
        public int kLieferant { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kLieferant;
        }
    }
}
