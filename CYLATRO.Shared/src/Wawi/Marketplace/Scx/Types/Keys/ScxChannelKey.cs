/*
 * Wraps a channel's int id in a typed key, serialized as a data contract, and returns that same id
 * as its identifier.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Wawi.Marketplace.Scx.Types.Keys
{
    /// <summary>
    /// Key of an SCX sales channel.
    /// </summary>
    [DataContract]
    public class ScxChannelKey : SimpleIdentityKey
    {
        public ScxChannelKey(int kChannel)
        {
            this.kChannel = kChannel;
        }

        /// <summary>
        /// Outside the class and its subclasses the value can only be read, so it stays as the
        /// constructor set it.
        /// </summary>
        [Key]
        [DataMember]
        public int kChannel { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kChannel;
        }
    }
}
