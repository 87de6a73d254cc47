using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an incoming (supplier) invoice.
    /// </summary>
    [DataContract]
    public class EingangsrechnungKey : SimpleIdentityKey
    {
        /// <summary>
        /// A new key: its identifier is 0.
        /// </summary>
        public EingangsrechnungKey() : this(0)
        {
        }

        public EingangsrechnungKey(int kEingangsrechnung)
        {
            this.kEingangsrechnung = kEingangsrechnung;
        }

        [Key]
        [DataMember]
        public int kEingangsrechnung { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kEingangsrechnung;
        }
    }
}
