/*
 * Carries a named layout's integer identifier as a data contract key whose only state is
 * kNamedLayout.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a named layout.
    /// </summary>
    [DataContract]
    public class NamedLayoutKey : SimpleIdentityKey
    {
        public NamedLayoutKey(int kNamedLayout)
        {
            this.kNamedLayout = kNamedLayout;
        }

        /// <summary>
        /// [Key] marks this as the annotated primary key, and [DataMember] includes it when the key
        /// is serialized.
        /// </summary>
        [Key]
        [DataMember]
        public int kNamedLayout { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kNamedLayout;
        }
    }
}
