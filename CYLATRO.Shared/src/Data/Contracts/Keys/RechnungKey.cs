using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an invoice (tRechnung).
    /// </summary>
    [DataContract]
    public class RechnungKey : SimpleIdentityKey
    {
        /// <summary>
        /// A new key: its identifier is 0.
        /// </summary>
        public RechnungKey() : this(0)
        {
        }

        public RechnungKey(int kRechnung)
        {
            this.kRechnung = kRechnung;
        }

        [Key]
        [DataMember]
        public int kRechnung { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kRechnung;
        }
    }
}
