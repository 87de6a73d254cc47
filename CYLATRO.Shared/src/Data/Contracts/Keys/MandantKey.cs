/*
 * Holds a client company database's integer identifier as a data contract key, and GetIdentifier
 * reports the stored number.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a client company database.
    /// </summary>
    [DataContract]
    public class MandantKey : SimpleIdentityKey
    {
        public MandantKey(int kMandant)
        {
            this.kMandant = kMandant;
        }

        /// <summary>
        /// The protected setter means outside code cannot change kMandant after construction.
        /// </summary>
        [Key]
        [DataMember]
        public int kMandant { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kMandant;
        }
    }
}
