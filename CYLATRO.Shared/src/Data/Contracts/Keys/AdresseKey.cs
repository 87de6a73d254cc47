/*
 * Carries an address's integer key, kAdresse, and reports it as the identifier through
 * GetIdentifier.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an address.
    /// </summary>
    [DataContract]
    public class AdresseKey : SimpleIdentityKey
    {
        public AdresseKey(int kAdresse)
        {
            this.kAdresse = kAdresse;
        }

        /// <summary>
        /// The Key and DataMember attributes mark this number as the key and as the serialized
        /// value.
        /// </summary>
        [Key]
        [DataMember]
        public int kAdresse { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kAdresse;
        }
    }
}
