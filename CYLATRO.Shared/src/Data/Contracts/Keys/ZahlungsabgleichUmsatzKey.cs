using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a turnover of the payment matching (tZahlungsabgleichUmsatz).
    /// </summary>
    [DataContract]
    public class ZahlungsabgleichUmsatzKey : SimpleIdentityKey
    {
        /// <summary>
        /// A new key: its identifier is 0.
        /// </summary>
        public ZahlungsabgleichUmsatzKey() : this(0)
        {
        }

        public ZahlungsabgleichUmsatzKey(int kZahlungsabgleichUmsatz)
        {
            this.kZahlungsabgleichUmsatz = kZahlungsabgleichUmsatz;
        }

        [Key]
        [DataMember]
        public int kZahlungsabgleichUmsatz { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kZahlungsabgleichUmsatz;
        }
    }
}
