/*
 * Keeps a package's integer identifier as a serializable key object.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a package (shipment).
    /// </summary>
    [DataContract]
    public class VersandKey : SimpleIdentityKey
    {
        public VersandKey(int kVersand)
        {
            this.kVersand = kVersand;
        }

        [Key]
        [DataMember]
        public int kVersand { get; protected set; }

        /// <summary>
        /// Returns the stored kVersand, the only state this key holds.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kVersand;
        }
    }
}
