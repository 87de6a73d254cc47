using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an article condition (tZustand).
    /// </summary>
    [DataContract]
    public class ZustandKey : SimpleIdentityKey
    {
        public ZustandKey(int kZustand)
        {
            this.kZustand = kZustand;
        }

        /// <summary>
        /// The standard condition, that of the main articles (tArtikel.kZustand 1); it has no condition articles.
        /// </summary>
        public static ZustandKey Default => new ZustandKey(1);

        /// <summary>
        /// No condition.
        /// </summary>
        public static ZustandKey Empty => new ZustandKey(0);

        [Key]
        [DataMember]
        public int kZustand { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kZustand;
        }
    }
}
