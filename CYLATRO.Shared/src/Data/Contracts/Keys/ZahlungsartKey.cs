using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a payment method.
    /// </summary>
    [DataContract]
    public class ZahlungsartKey : SimpleIdentityKey
    {
        /// <summary>
        /// A new key: its identifier is 0.
        /// </summary>
        public ZahlungsartKey() : this(0)
        {
        }

        public ZahlungsartKey(int kZahlungsart)
        {
            this.kZahlungsart = kZahlungsart;
        }

        [Key]
        [DataMember]
        public int kZahlungsart { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kZahlungsart;
        }
    }
}
