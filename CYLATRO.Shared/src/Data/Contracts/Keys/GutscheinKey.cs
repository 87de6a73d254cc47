/*
 * Holds a voucher's integer identifier as a serializable key whose only state is kGutschein.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a voucher.
    /// </summary>
    [DataContract]
    public class GutscheinKey : SimpleIdentityKey
    {
        public GutscheinKey(int kGutschein)
        {
            this.kGutschein = kGutschein;
        }

        [Key]
        [DataMember]
        public int kGutschein { get; protected set; }

        /// <summary>
        /// The override returns kGutschein directly, so the identifier the base key sees always
        /// matches this property.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kGutschein;
        }
    }
}
