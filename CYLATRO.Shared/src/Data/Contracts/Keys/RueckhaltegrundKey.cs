using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a reason for holding an order back (tRueckhaltegrund).
    /// </summary>
    [DataContract]
    public class RueckhaltegrundKey : SimpleIdentityKey
    {
        /// <summary>
        /// A new key: its identifier is 0.
        /// </summary>
        public RueckhaltegrundKey() : this(0)
        {
        }

        public RueckhaltegrundKey(int kRueckhaltegrund)
        {
            this.kRueckhaltegrund = kRueckhaltegrund;
        }

        [Key]
        [DataMember]
        public int kRueckhaltegrund { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kRueckhaltegrund;
        }
    }
}
