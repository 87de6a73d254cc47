/*
 * Holds a shipping class's integer identifier as a serializable key, built either empty or from a
 * given number.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a shipping class (dbo.tVersandklasse).
    /// </summary>
    [DataContract]
    public class VersandklasseKey : SimpleIdentityKey
    {
        /// <summary>
        /// Leaves kVersandklasse at the int default, so GetIdentifier returns 0 until the protected
        /// setter assigns a value.
        /// </summary>
        public VersandklasseKey()
        {
        }

        public VersandklasseKey(int kVersandklasse)
        {
            this.kVersandklasse = kVersandklasse;
        }

        [Key]
        [DataMember]
        public int kVersandklasse { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kVersandklasse;
        }
    }
}
