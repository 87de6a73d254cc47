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

        [Key]
        [DataMember]
        public int kZustand { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kZustand;
        }
    }
}
