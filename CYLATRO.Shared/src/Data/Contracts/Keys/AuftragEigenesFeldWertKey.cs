using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a custom field's value on a sales order (Verkauf.tAuftragAttribut); a new one is 0.
    /// </summary>
    [DataContract]
    public class AuftragEigenesFeldWertKey : SimpleIdentityKey
    {
        public AuftragEigenesFeldWertKey()
        {
        }

        public AuftragEigenesFeldWertKey(int kAuftragAttribut)
        {
            this.kAuftragAttribut = kAuftragAttribut;
        }

        [Key]
        [DataMember]
        public int kAuftragAttribut { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kAuftragAttribut;
        }
    }
}
