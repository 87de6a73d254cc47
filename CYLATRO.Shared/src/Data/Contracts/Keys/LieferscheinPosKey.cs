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
        public LieferscheinPosKey(int kLieferscheinPos)
        {
            this.kLieferscheinPos = kLieferscheinPos;
        }

        [Key]
        [DataMember]
        public int kLieferscheinPos { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kLieferscheinPos;
        }
    }
}
