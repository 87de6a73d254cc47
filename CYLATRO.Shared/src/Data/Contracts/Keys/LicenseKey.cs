/*
 * Represents a product licence by one integer, which the constructor stores and GetIdentifier
 * returns.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a product licence.
    /// </summary>
    [DataContract]
    public class LicenseKey : SimpleIdentityKey
    {
        public LicenseKey(int kLicense)
        {
            this.kLicense = kLicense;
        }

        [Key]
        [DataMember]
        public int kLicense { get; protected set; }

        /// <summary>
        /// Returns kLicense directly, so the identifier always equals the constructor argument.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kLicense;
        }
    }
}
