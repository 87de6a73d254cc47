/*
 * Carries a box place's integer identifier as a serializable key, and GetIdentifier hands back the
 * number the constructor received.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a box place.
    /// </summary>
    [DataContract]
    public class BoxPlatzKey : SimpleIdentityKey
    {
        public BoxPlatzKey(int kBoxPlatz)
        {
            this.kBoxPlatz = kBoxPlatz;
        }

        /// <summary>
        /// [Key] marks this property as the primary key for data annotations, and the protected
        /// setter stops outside code from replacing it.
        /// </summary>
        [Key]
        [DataMember]
        public int kBoxPlatz { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kBoxPlatz;
        }
    }
}
