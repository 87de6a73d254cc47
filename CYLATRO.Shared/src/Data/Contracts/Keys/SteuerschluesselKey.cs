/*
 * Wraps a tax code's integer identifier as a serializable key; nothing beyond that number is held.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a tax code.
    /// </summary>
    [DataContract]
    public class SteuerschluesselKey : SimpleIdentityKey
    {
        public SteuerschluesselKey(int kSteuerschluessel)
        {
            this.kSteuerschluessel = kSteuerschluessel;
        }

        [Key]
        [DataMember]
        public int kSteuerschluessel { get; protected set; }

        /// <summary>
        /// Returns the constructor's value as is, with no check for 0 or negative numbers.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kSteuerschluessel;
        }
    }
}
