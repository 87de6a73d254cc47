/*
 * Keeps the integer identifier of a bill of materials in a serializable key object.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a bill of materials (tStueckliste).
    /// </summary>
    [DataContract]
    public class StuecklisteKey : SimpleIdentityKey
    {
        /// <summary>
        /// Stores the value unchecked; 0 or negatives are accepted and later returned by
        /// GetIdentifier.
        /// </summary>
        public StuecklisteKey(int kStueckliste)
        {
            this.kStueckliste = kStueckliste;
        }

        [Key]
        [DataMember]
        public int kStueckliste { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kStueckliste;
        }
    }
}
