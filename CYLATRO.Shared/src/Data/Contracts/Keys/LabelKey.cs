/*
 * Wraps a label's integer identifier as a serializable key, and GetIdentifier returns it.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a label.
    /// </summary>
    [DataContract]
    public class LabelKey : SimpleIdentityKey
    {
        /// <summary>
        /// Any int is stored as given, because no range check is made.
        /// </summary>
        public LabelKey(int kLabel)
        {
            this.kLabel = kLabel;
        }

        [Key]
        [DataMember]
        public int kLabel { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kLabel;
        }
    }
}
