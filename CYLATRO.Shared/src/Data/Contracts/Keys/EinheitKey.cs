/*
 * Keeps a sales unit's integer identifier as a serializable key, and GetIdentifier returns the
 * value unaltered.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a sales unit (dbo.tEinheit).
    /// </summary>
    [DataContract]
    public class EinheitKey : SimpleIdentityKey
    {
        public EinheitKey(int kEinheit)
        {
            this.kEinheit = kEinheit;
        }

        /// <summary>
        /// The protected setter means only this class or a subclass can replace the identifier
        /// after construction.
        /// </summary>
        [Key]
        [DataMember]
        public int kEinheit { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kEinheit;
        }
    }
}
