/*
 * Wraps a shipping method's integer identifier as a data-contract key read back through
 * GetIdentifier.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a shipping method.
    /// </summary>
    [DataContract]
    public class VersandartKey : SimpleIdentityKey
    {
        /// <summary>
        /// Stores the number without any check, so 0 or negatives are kept as given.
        /// </summary>
        public VersandartKey(int kVersandart)
        {
            this.kVersandart = kVersandart;
        }

        [Key]
        [DataMember]
        public int kVersandart { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kVersandart;
        }
    }
}
