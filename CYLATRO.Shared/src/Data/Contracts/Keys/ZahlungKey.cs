using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a payment (tZahlung).
    /// </summary>
    [DataContract]
    public class ZahlungKey : SimpleIdentityKey
    {
        /// <summary>
        /// A new key: its identifier is 0.
        /// </summary>
        public ZahlungKey() : this(0)
        {
        }

        public ZahlungKey(int kZahlung)
        {
            this.kZahlung = kZahlung;
        }

        [Key]
        [DataMember]
        public int kZahlung { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kZahlung;
        }
    }
}
