/*
 * Represents a customer's category discount by a single integer key, which the constructor sets
 * and GetIdentifier returns unchanged to the base key.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a customer's discount on a category.
    /// </summary>
    [DataContract]
    public class KundeKategorieRabattKey : SimpleIdentityKey
    {
        /// <summary>
        /// The argument is stored unchecked, so 0 or a negative value is kept as the identifier.
        /// </summary>
        public KundeKategorieRabattKey(int kKundeKategorieRabatt)
        {
            this.kKundeKategorieRabatt = kKundeKategorieRabatt;
        }

        [Key]
        [DataMember]
        public int kKundeKategorieRabatt { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kKundeKategorieRabatt;
        }
    }
}
