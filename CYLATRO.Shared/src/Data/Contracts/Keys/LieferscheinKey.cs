/*
 * Carries a delivery note's integer identifier as a data contract key whose single value
 * GetIdentifier returns.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a delivery note.
    /// </summary>
    [DataContract]
    public class LieferscheinKey : SimpleIdentityKey
    {
        /// <summary>
        /// Stores the argument as given, so any int, including 0, becomes the identifier.
        /// </summary>
        public LieferscheinKey(int kLieferschein)
        {
            this.kLieferschein = kLieferschein;
        }

        [Key]
        [DataMember]
        public int kLieferschein { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kLieferschein;
        }
    }
}
