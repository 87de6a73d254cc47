using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a tax rate.
    /// </summary>
    [DataContract]
    public class SteuersatzKey : SimpleIdentityKey
    {
        /// <summary>
        /// A new key: its identifier is 0.
        /// </summary>
        public SteuersatzKey() : this(0)
        {
        }

        public SteuersatzKey(int kSteuersatz)
        {
            this.kSteuersatz = kSteuersatz;
        }

        [Key]
        [DataMember]
        public int kSteuersatz { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kSteuersatz;
        }
    }
}
