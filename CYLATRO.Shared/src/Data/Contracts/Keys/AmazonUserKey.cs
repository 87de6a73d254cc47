/*
 * Identifies an Amazon seller account by the integer kUser; GetIdentifier returns that number
 * unchanged.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an Amazon seller account.
    /// </summary>
    [DataContract]
    public class AmazonUserKey : SimpleIdentityKey
    {
        public AmazonUserKey(int kUser)
        {
            this.kUser = kUser;
        }

        /// <summary>
        /// Serialized as a data member; outside code can set it only through the constructor.
        /// </summary>
        [Key]
        [DataMember]
        public int kUser { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kUser;
        }
    }
}
