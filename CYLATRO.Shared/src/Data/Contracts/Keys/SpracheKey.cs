using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a language.
    /// </summary>
    [DataContract]
    public class SpracheKey : SimpleIdentityKey
    {
        public SpracheKey(int kSprache)
        {
            this.kSprache = kSprache;
        }

        /// <summary>
        /// The language 0 that stands for all languages ("Global").
        /// </summary>
        public static SpracheKey GlobalValid => new SpracheKey(0);

        [Key]
        [DataMember]
        public int kSprache { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kSprache;
        }
    }
}
