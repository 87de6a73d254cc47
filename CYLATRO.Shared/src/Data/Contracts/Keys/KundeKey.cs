using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a customer.
    /// </summary>
    [DataContract]
    public class KundeKey : SimpleIdentityKey
    {
        /// <summary>
        /// A new key: its identifier is 0.
        /// </summary>
        public KundeKey() : this(0)
        {
        }

        public KundeKey(int kKunde)
        {
            this.kKunde = kKunde;
        }

        [Key]
        [DataMember]
        public int kKunde { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kKunde;
        }
    }
}
