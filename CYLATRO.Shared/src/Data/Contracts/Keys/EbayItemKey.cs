/*
 * Wraps an eBay listing's integer identifier for serialization. The constructor sets it once, and
 * GetIdentifier reads it back.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an eBay listing.
    /// </summary>
    [DataContract]
    public class EbayItemKey : SimpleIdentityKey
    {
        public EbayItemKey(int kEbayItem)
        {
            this.kEbayItem = kEbayItem;
        }

        /// <summary>
        /// kEbayItem is the only data member, so it alone is written when the key is serialized.
        /// </summary>
        [Key]
        [DataMember]
        public int kEbayItem { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kEbayItem;
        }
    }
}
