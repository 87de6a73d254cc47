/*
 * Wraps a customer print text's integer identifier as a serializable key, and GetIdentifier
 * reports it.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a customer's print text.
    /// </summary>
    [DataContract]
    public class KundenDrucktextKey : SimpleIdentityKey
    {
        public KundenDrucktextKey(int kKundenDrucktext)
        {
            this.kKundenDrucktext = kKundenDrucktext;
        }

        [Key]
        [DataMember]
        public int kKundenDrucktext { get; protected set; }

        /// <summary>
        /// Returns kKundenDrucktext unchanged, so base key logic works on the same number the
        /// constructor received.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kKundenDrucktext;
        }
    }
}
