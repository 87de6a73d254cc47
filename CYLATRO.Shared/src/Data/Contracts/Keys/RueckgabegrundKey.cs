using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a return reason.
    /// </summary>
    [DataContract]
    public class RueckgabegrundKey : SimpleIdentityKey
    {
        public RueckgabegrundKey(int kRmGrund)
        {
            this.kRmGrund = kRmGrund;
        }

        [Key]
        [DataMember]
        public int kRmGrund { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kRmGrund;
        }
    }
}
