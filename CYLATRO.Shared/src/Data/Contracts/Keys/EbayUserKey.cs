/*
 * Represents an eBay seller account by a single integer, which the constructor stores and
 * GetIdentifier returns.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an eBay seller account.
    /// </summary>
    [DataContract]
    public class EbayUserKey : SimpleIdentityKey
    {
        /// <summary>
        /// No range check is made, so any int passed in, including 0, becomes the identifier.
        /// </summary>
        public EbayUserKey(int kEbayUser)
        {
            this.kEbayUser = kEbayUser;
        }

        [Key]
        [DataMember]
        public int kEbayUser { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kEbayUser;
        }
    }
}
