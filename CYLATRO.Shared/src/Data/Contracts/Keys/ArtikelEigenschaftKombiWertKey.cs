using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of the value combination of a variation child.
    /// </summary>
    [DataContract]
    public class ArtikelEigenschaftKombiWertKey : SimpleIdentityKey
    {
        public ArtikelEigenschaftKombiWertKey(int kArtikelEigenschaftKombiWert)
        {
            this.kArtikelEigenschaftKombiWert = kArtikelEigenschaftKombiWert;
        }

        /// <summary>
        /// No value combination: the key of an item that is no variation child.
        /// </summary>
        public static ArtikelEigenschaftKombiWertKey Empty = new ArtikelEigenschaftKombiWertKey(0);

        [Key]
        [DataMember]
        public int kArtikelEigenschaftKombiWert { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kArtikelEigenschaftKombiWert;
        }
    }
}
