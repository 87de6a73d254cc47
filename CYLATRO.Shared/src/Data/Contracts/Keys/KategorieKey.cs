using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a category.
    /// </summary>
    [DataContract]
    public class KategorieKey : SimpleIdentityKey
    {
        public KategorieKey(int kKategorie)
        {
            this.kKategorie = kKategorie;
        }

        [Key]
        [DataMember]
        public int kKategorie { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kKategorie;
        }
    }
}
