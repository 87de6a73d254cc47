/*
 * Holds an eBay buyer's integer identifier as a data contract key and reports it through the
 * GetIdentifier override.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an eBay buyer.
    /// </summary>
    [DataContract]
    public class EbayBuyerKey : SimpleIdentityKey
    {
        public EbayBuyerKey(int kBuyer)
        {
            this.kBuyer = kBuyer;
        }

        [Key]
        [DataMember]
        public int kBuyer { get; protected set; }

        /// <summary>
        /// Returns the stored kBuyer unchanged, so the base key sees the value the constructor was
        /// given.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kBuyer;
        }
    }
}
