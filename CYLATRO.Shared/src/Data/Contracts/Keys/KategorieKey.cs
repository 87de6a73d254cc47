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

        /// <summary>
        /// The root of the Wawi's category tree: the top categories name 0 as their parent.
        /// </summary>
        public static KategorieKey WawiWurzelKategorie => new KategorieKey(0);

        [Key]
        [DataMember]
        public int kKategorie { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kKategorie;
        }
    }
}
