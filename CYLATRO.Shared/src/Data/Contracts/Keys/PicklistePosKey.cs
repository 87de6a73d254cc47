/*
 * Wraps a pick list line's integer identifier as a data contract key whose single value
 * GetIdentifier returns.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a pick list line.
    /// </summary>
    [DataContract]
    public class PicklistePosKey : SimpleIdentityKey
    {
        public PicklistePosKey(int kPicklistePos)
        {
            this.kPicklistePos = kPicklistePos;
        }

        /// <summary>
        /// The protected setter restricts later changes of kPicklistePos to this class and its
        /// subclasses.
        /// </summary>
        [Key]
        [DataMember]
        public int kPicklistePos { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kPicklistePos;
        }
    }
}
