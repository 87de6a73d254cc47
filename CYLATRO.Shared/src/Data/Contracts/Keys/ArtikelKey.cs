using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an item.
    /// </summary>
    [DataContract]
    public class ArtikelKey : SimpleIdentityKey
    {
        public ArtikelKey(int kArtikel)
        {
            this.kArtikel = kArtikel;
        }

        /// <summary>
        /// No item, for example no parent item.
        /// </summary>
        public static ArtikelKey Empty => new ArtikelKey(0);

        [Key]
        [DataMember]
        public int kArtikel { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kArtikel;
        }
    }
}
