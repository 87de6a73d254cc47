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

        /// <summary>
        /// No reason given (no reason's key: a return position keeps 0 in tRMRetourePos.kRMGrund).
        /// </summary>
        public static RueckgabegrundKey KeineAngabe => new RueckgabegrundKey(0);

        [Key]
        [DataMember]
        public int kRmGrund { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kRmGrund;
        }
    }
}
