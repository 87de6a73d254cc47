/*
 * Wraps a product group's integer identifier as a data-contract key object.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a product group.
    /// </summary>
    [DataContract]
    public class WarengruppeKey : SimpleIdentityKey
    {
        public WarengruppeKey(int kWarengruppe)
        {
            this.kWarengruppe = kWarengruppe;
        }

        [Key]
        [DataMember]
        public int kWarengruppe { get; protected set; }

        /// <summary>
        /// Returns kWarengruppe as stored, so 0 or negatives come back unchanged.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kWarengruppe;
        }
    }
}
