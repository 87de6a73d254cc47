/*
 * Wraps the int id of a changed meta data entry in a typed key, serialized as a data contract,
 * whose identifier is that id unchanged.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Wawi.Marketplace.Scx.Types.Keys
{
    /// <summary>
    /// Key of a changed SCX meta data entry.
    /// </summary>
    [DataContract]
    public class ScxMetaDataChangedKey : SimpleIdentityKey
    {
        /// <summary>
        /// Takes the id as it is; zero or negative ids are not rejected.
        /// </summary>
        public ScxMetaDataChangedKey(int kMetaDataChanged)
        {
            this.kMetaDataChanged = kMetaDataChanged;
        }

        [Key]
        [DataMember]
        public int kMetaDataChanged { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kMetaDataChanged;
        }
    }
}
