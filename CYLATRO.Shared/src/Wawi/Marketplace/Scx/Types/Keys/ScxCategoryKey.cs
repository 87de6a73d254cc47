/*
 * Wraps a category's int id in a typed key, serialized as a data contract, whose identifier is
 * that id unchanged.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Wawi.Marketplace.Scx.Types.Keys
{
    /// <summary>
    /// Key of an SCX sales channel's category.
    /// </summary>
    [DataContract]
    public class ScxCategoryKey : SimpleIdentityKey
    {
        public ScxCategoryKey(int kCategory)
        {
            this.kCategory = kCategory;
        }

        [Key]
        [DataMember]
        public int kCategory { get; protected set; }

        /// <summary>
        /// No conversion takes place: a key built from 7 returns 7.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kCategory;
        }
    }
}
