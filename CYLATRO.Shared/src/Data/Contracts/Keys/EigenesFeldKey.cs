/*
 * Holds a custom field's identifier as a key that can be built either empty or from a given
 * kAttribut, and GetIdentifier returns that value.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a custom field (dbo.tAttribut).
    /// </summary>
    [DataContract]
    public class EigenesFeldKey : SimpleIdentityKey
    {
        /// <summary>
        /// Leaves kAttribut at its int default of 0, so GetIdentifier then returns 0.
        /// </summary>
        public EigenesFeldKey()
        {
        }

        public EigenesFeldKey(int kAttribut)
        {
            this.kAttribut = kAttribut;
        }

        [Key]
        [DataMember]
        public int kAttribut { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kAttribut;
        }
    }
}
