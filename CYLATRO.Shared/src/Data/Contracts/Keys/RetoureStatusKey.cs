using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a return status.
    /// </summary>
    [DataContract]
    public class RetoureStatusKey : SimpleIdentityKey
    {
        public RetoureStatusKey(int kRmStatus)
        {
            this.kRmStatus = kRmStatus;
        }

        /// <summary>
        /// No status, for example before the first one was set.
        /// </summary>
        public static RetoureStatusKey Empty => new RetoureStatusKey(0);

        [Key]
        [DataMember]
        public int kRmStatus { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kRmStatus;
        }
    }
}
