/*
 * Stores a tax class's integer identifier in a data-contract key that the base type reads through
 * GetIdentifier.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a tax class.
    /// </summary>
    [DataContract]
    public class SteuerklasseKey : SimpleIdentityKey
    {
        public SteuerklasseKey(int kSteuerklasse)
        {
            this.kSteuerklasse = kSteuerklasse;
        }

        /// <summary>
        /// Entity key and serialized member; the setter is protected.
        /// </summary>
        [Key]
        [DataMember]
        public int kSteuerklasse { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kSteuerklasse;
        }
    }
}
