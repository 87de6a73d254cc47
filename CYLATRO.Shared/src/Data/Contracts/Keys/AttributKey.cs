/*
 * Identifies an attribute by its integer kAttribut and hands that number out through
 * GetIdentifier.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an attribute (tAttribut).
    /// </summary>
    [DataContract]
    public class AttributKey : SimpleIdentityKey
    {
        /// <summary>
        /// No check on the value: whatever number is passed becomes the key, 0 included.
        /// </summary>
        public AttributKey(int kAttribut)
        {
            this.kAttribut = kAttribut;
        }

        [Key]
        [DataMember]
        public int kAttribut { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kAttribut;
        }
    }
}
