/*
 * Carries a manufacturer's integer identifier as a data contract key, built either from a given
 * value or empty, and GetIdentifier returns it.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a manufacturer (tHersteller).
    /// </summary>
    [DataContract]
    public class HerstellerKey : SimpleIdentityKey
    {
        /// <summary>
        /// Chains to the int constructor with 0, so a key built this way reports 0 as its
        /// identifier.
        /// </summary>
        public HerstellerKey() : this(0)
        {
        }

        public HerstellerKey(int kHersteller)
        {
            this.kHersteller = kHersteller;
        }

        [Key]
        [DataMember]
        public int kHersteller { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kHersteller;
        }
    }
}
