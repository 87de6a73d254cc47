/*
 * Wraps the integer key of a user search filter and returns it from GetIdentifier.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a user search filter.
    /// </summary>
    [DataContract]
    public class BenutzerSuchfilterKey : SimpleIdentityKey
    {
        public BenutzerSuchfilterKey(int kBenutzerSuchfilter)
        {
            this.kBenutzerSuchfilter = kBenutzerSuchfilter;
        }

        /// <summary>
        /// The Key attribute marks this property as the identity, and DataMember puts it in the
        /// serialized data contract.
        /// </summary>
        [Key]
        [DataMember]
        public int kBenutzerSuchfilter { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kBenutzerSuchfilter;
        }
    }
}
