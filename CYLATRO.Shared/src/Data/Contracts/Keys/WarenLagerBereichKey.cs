/*
 * Carries a warehouse area's integer identifier as a data-contract key, held in the property
 * kLagerBereich.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a warehouse area (tWMSLagerBereich.kWMSLagerBereich).
    /// </summary>
    [DataContract]
    public class WarenLagerBereichKey : SimpleIdentityKey
    {
        public WarenLagerBereichKey(int kLagerBereich)
        {
            this.kLagerBereich = kLagerBereich;
        }

        [Key]
        [DataMember]
        public int kLagerBereich { get; protected set; }

        /// <summary>
        /// Passes kLagerBereich to the base type as given, without range checks.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kLagerBereich;
        }
    }
}
