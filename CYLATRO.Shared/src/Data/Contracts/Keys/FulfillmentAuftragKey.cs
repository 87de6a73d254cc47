/*
 * Wraps a fulfillment order's integer identifier as a data contract key, and GetIdentifier exposes
 * the stored number to the base key.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a fulfillment order.
    /// </summary>
    [DataContract]
    public class FulfillmentAuftragKey : SimpleIdentityKey
    {
        public FulfillmentAuftragKey(int kFulfillmentAuftrag)
        {
            this.kFulfillmentAuftrag = kFulfillmentAuftrag;
        }

        /// <summary>
        /// [Key] marks the primary key for data annotations, and [DataMember] includes the value
        /// when the key is serialized.
        /// </summary>
        [Key]
        [DataMember]
        public int kFulfillmentAuftrag { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kFulfillmentAuftrag;
        }
    }
}
