/*
 * Identifies a user by the integer kBenutzer; GetIdentifier returns it, so new BenutzerKey(7)
 * reports 7.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a user.
    /// </summary>
    [DataContract]
    public class BenutzerKey : SimpleIdentityKey
    {
        public BenutzerKey(int kBenutzer)
        {
            this.kBenutzer = kBenutzer;
        }

        /// <summary>
        /// Protected setter: once constructed, the number changes only from within this type or a
        /// subclass.
        /// </summary>
        [Key]
        [DataMember]
        public int kBenutzer { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kBenutzer;
        }
    }
}
