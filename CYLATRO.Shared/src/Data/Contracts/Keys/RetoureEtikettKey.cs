/*
 * Holds one return label's integer identifier as a serializable key, fixed at construction apart
 * from derived types.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a return label.
    /// </summary>
    [DataContract]
    public class RetoureEtikettKey : SimpleIdentityKey
    {
        public RetoureEtikettKey(int kRmRetourenEtikett)
        {
            this.kRmRetourenEtikett = kRmRetourenEtikett;
        }

        [Key]
        [DataMember]
        public int kRmRetourenEtikett { get; protected set; }

        /// <summary>
        /// Hands the stored number to the base class as is; 0 or negative values are not checked.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kRmRetourenEtikett;
        }
    }
}
