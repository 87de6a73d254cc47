/*
 * Wraps a delivery note line's integer identifier as a serializable key, and GetIdentifier returns
 * it. The static Empty property builds a new instance holding 0 on each read.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a delivery note line.
    /// </summary>
    [DataContract]
    public class LieferscheinPosKey : SimpleIdentityKey
    {
        /// <summary>
        /// No check is made on the argument, so a caller can build the same 0 key that Empty
        /// returns.
        /// </summary>
        public LieferscheinPosKey(int kLieferscheinPos)
        {
            this.kLieferscheinPos = kLieferscheinPos;
        }

        /// <summary>No delivery note line (key 0).</summary>
        public static LieferscheinPosKey Empty => new LieferscheinPosKey(0);

        [Key]
        [DataMember]
        public int kLieferscheinPos { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kLieferscheinPos;
        }
    }
}
