/*
 * Wraps a sales order line's integer identifier in a data-contract key, set once by the
 * constructor.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a sales order line.
    /// </summary>
    [DataContract]
    public class VerkaufAuftragPositionKey : SimpleIdentityKey
    {
        public VerkaufAuftragPositionKey(int kAuftragPosition)
        {
            this.kAuftragPosition = kAuftragPosition;
        }

        [Key]
        [DataMember]
        public int kAuftragPosition { get; protected set; }

        /// <summary>
        /// Reports kAuftragPosition as is; no value, including 0, is rejected or translated.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kAuftragPosition;
        }
    }
}
