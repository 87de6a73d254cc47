/*
 * Represents a feature by a single integer, which the constructor stores and GetIdentifier returns
 * unchanged.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a feature (tMerkmal).
    /// </summary>
    [DataContract]
    public class MerkmalKey : SimpleIdentityKey
    {
        /// <summary>
        /// Any int is accepted, including 0 or a negative value, because nothing validates it.
        /// </summary>
        public MerkmalKey(int kMerkmal)
        {
            this.kMerkmal = kMerkmal;
        }

        [Key]
        [DataMember]
        public int kMerkmal { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kMerkmal;
        }
    }
}
