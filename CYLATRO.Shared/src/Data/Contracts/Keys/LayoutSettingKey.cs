/*
 * Keeps a stored layout setting's identifier in kUserLayout, and GetIdentifier passes that number
 * on unaltered.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a user's stored layout setting.
    /// </summary>
    [DataContract]
    public class LayoutSettingKey : SimpleIdentityKey
    {
        public LayoutSettingKey(int kUserLayout)
        {
            this.kUserLayout = kUserLayout;
        }

        /// <summary>
        /// kUserLayout is the annotated primary key and the only serialized member of this key.
        /// </summary>
        [Key]
        [DataMember]
        public int kUserLayout { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kUserLayout;
        }
    }
}
