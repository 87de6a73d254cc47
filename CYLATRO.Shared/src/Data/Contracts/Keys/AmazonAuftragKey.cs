using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an Amazon order (pf_amazon_bestellung; in no file, written from its callers, the Amazon order take-over and the orders list).
    /// </summary>
    [DataContract]
    public class AmazonAuftragKey : SimpleIdentityKey
    {
        public AmazonAuftragKey(int kAmazonBestellung)
        {
            this.kAmazonBestellung = kAmazonBestellung;
        }

        [Key]
        [DataMember]
        public int kAmazonBestellung { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kAmazonBestellung;
        }
    }
}
