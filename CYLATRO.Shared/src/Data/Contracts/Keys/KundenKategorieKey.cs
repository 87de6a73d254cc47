/*
 * Holds a customer category's integer identifier as a data contract key whose one value is
 * returned by GetIdentifier.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a customer category.
    /// </summary>
    [DataContract]
    public class KundenKategorieKey : SimpleIdentityKey
    {
        public KundenKategorieKey(int kKundenKategorie)
        {
            this.kKundenKategorie = kKundenKategorie;
        }

        /// <summary>
        /// The protected setter keeps outside code from changing the category identifier once the
        /// key exists.
        /// </summary>
        [Key]
        [DataMember]
        public int kKundenKategorie { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kKundenKategorie;
        }
    }
}
