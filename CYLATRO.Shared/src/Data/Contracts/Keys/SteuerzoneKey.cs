/*
 * Holds a tax zone's integer identifier as a data-contract key that is fixed when the object is
 * built.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a tax zone.
    /// </summary>
    [DataContract]
    public class SteuerzoneKey : SimpleIdentityKey
    {
        public SteuerzoneKey(int kSteuerzone)
        {
            this.kSteuerzone = kSteuerzone;
        }

        [Key]
        [DataMember]
        public int kSteuerzone { get; protected set; }

        /// <summary>
        /// Passes kSteuerzone to the base key type unchanged.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kSteuerzone;
        }
    }
}
