/*
 * Holds the integer key of a fulfilment billing position; GetIdentifier gives that same number
 * back as the identifier.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a position of a fulfilment billing.
    /// </summary>
    [DataContract]
    public class AbrechnungPositionKey : SimpleIdentityKey
    {
        /// <summary>
        /// The value is stored unchecked, so 0 or a negative number makes a key as well.
        /// </summary>
        public AbrechnungPositionKey(int kAbrechnungPosition)
        {
            this.kAbrechnungPosition = kAbrechnungPosition;
        }

        [Key]
        [DataMember]
        public int kAbrechnungPosition { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kAbrechnungPosition;
        }
    }
}
