using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a return (Retoure).
    /// </summary>
    [DataContract]
    public class RetoureKey : SimpleIdentityKey
    {
        public RetoureKey(int kRmRetoure)
        {
            this.kRmRetoure = kRmRetoure;
        }

        /// <summary>
        /// No return.
        /// </summary>
        public static RetoureKey Empty => new RetoureKey(0);

        /// <summary>
        /// A return not stored yet.
        /// </summary>
        public static RetoureKey New => new RetoureKey(0);

        [Key]
        [DataMember]
        public int kRmRetoure { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kRmRetoure;
        }
    }
}
