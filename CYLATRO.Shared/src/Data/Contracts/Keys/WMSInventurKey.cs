/*
 * Wraps a WMS stocktaking's integer identifier in a serializable key object.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a WMS stocktaking.
    /// </summary>
    [DataContract]
    public class WMSInventurKey : SimpleIdentityKey
    {
        public WMSInventurKey(int kWMSInventur)
        {
            this.kWMSInventur = kWMSInventur;
        }

        [Key]
        [DataMember]
        public int kWMSInventur { get; protected set; }

        /// <summary>
        /// Returns kWMSInventur unchanged; two keys made from the same number report the same
        /// identifier.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kWMSInventur;
        }
    }
}
