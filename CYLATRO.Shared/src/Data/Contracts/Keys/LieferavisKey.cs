using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a delivery notice (Lieferavis) of a supplier order.
    /// </summary>
    [DataContract]
    public class LieferavisKey : SimpleIdentityKey
    {
        public LieferavisKey(int kLieferarvis)
        {
            this.kLieferarvis = kLieferarvis;
        }

        [Key]
        [DataMember]
        public int kLieferarvis { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kLieferarvis;
        }
    }
}
