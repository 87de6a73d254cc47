/*
 * Represents a fulfillment log entry by one integer, which the constructor stores and
 * GetIdentifier returns as is.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a fulfillment log entry.
    /// </summary>
    [DataContract]
    public class FulfillmentLogKey : SimpleIdentityKey
    {
        /// <summary>
        /// Any int is accepted here, including 0 or negative values, because nothing validates it.
        /// </summary>
        public FulfillmentLogKey(int kFulfillmentLog)
        {
            this.kFulfillmentLog = kFulfillmentLog;
        }

        [Key]
        [DataMember]
        public int kFulfillmentLog { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kFulfillmentLog;
        }
    }
}
