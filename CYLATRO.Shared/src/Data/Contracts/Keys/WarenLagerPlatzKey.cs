/*
 * Holds a bin location's integer identifier as a serializable key, set once in the constructor.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a bin location.
    /// </summary>
    [DataContract]
    public class WarenLagerPlatzKey : SimpleIdentityKey
    {
        public WarenLagerPlatzKey(int kWarenLagerPlatz)
        {
            this.kWarenLagerPlatz = kWarenLagerPlatz;
        }

        /// <summary>
        /// Marked as key and data member; the protected setter limits later changes to this class
        /// and derived ones.
        /// </summary>
        [Key]
        [DataMember]
        public int kWarenLagerPlatz { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kWarenLagerPlatz;
        }
    }
}
