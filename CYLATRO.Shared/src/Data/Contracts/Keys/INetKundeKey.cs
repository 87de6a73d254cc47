/*
 * Wraps an online customer's integer identifier, stored as kInetKunde, as a serializable key that
 * GetIdentifier reads back.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an online customer.
    /// </summary>
    [DataContract]
    public class INetKundeKey : SimpleIdentityKey
    {
        public INetKundeKey(int kInetKunde)
        {
            this.kInetKunde = kInetKunde;
        }

        /// <summary>
        /// Only this class or a subclass can set the value after construction, because the setter
        /// is protected.
        /// </summary>
        [Key]
        [DataMember]
        public int kInetKunde { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kInetKunde;
        }
    }
}
