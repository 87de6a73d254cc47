/*
 * Holds a pick list's integer identifier as a serializable key, and GetIdentifier returns it as
 * stored.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a pick list.
    /// </summary>
    [DataContract]
    public class PicklisteKey : SimpleIdentityKey
    {
        /// <summary>
        /// The argument is kept without checks, so 0 or negative values become the identifier
        /// unchanged.
        /// </summary>
        public PicklisteKey(int kPickliste)
        {
            this.kPickliste = kPickliste;
        }

        [Key]
        [DataMember]
        public int kPickliste { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kPickliste;
        }
    }
}
