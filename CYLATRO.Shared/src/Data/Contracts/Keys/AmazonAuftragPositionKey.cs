using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a position of an Amazon order (pf_amazon_bestellungpos; in no file, written from its caller, the Amazon business orders).
    /// </summary>
    [DataContract]
    public class AmazonAuftragPositionKey : SimpleIdentityKey
    {
        public AmazonAuftragPositionKey(int kAmazonBestellungPos)
        {
            this.kAmazonBestellungPos = kAmazonBestellungPos;
        }

        [Key]
        [DataMember]
        public int kAmazonBestellungPos { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kAmazonBestellungPos;
        }
    }
}
