/*
 * Wraps a feature value's integer identifier as a serializable key, and GetIdentifier hands the
 * same value to the base key.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a feature value (tMerkmalWert).
    /// </summary>
    [DataContract]
    public class MerkmalWertKey : SimpleIdentityKey
    {
        public MerkmalWertKey(int kMerkmalWert)
        {
            this.kMerkmalWert = kMerkmalWert;
        }

        [Key]
        [DataMember]
        public int kMerkmalWert { get; protected set; }

        /// <summary>
        /// Returns kMerkmalWert directly, so the identifier always matches what was passed to the
        /// constructor.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kMerkmalWert;
        }
    }
}
