using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Wawi.Marketplace.Scx.Types.Keys
{
    /// <summary>
    /// Key of an SCX notification (an important event of the further sales channels).
    /// </summary>
    [DataContract]
    public class ScxNotificationKey : SimpleIdentityKey
    {
        public ScxNotificationKey(int kNotification)
        {
            this.kNotification = kNotification;
        }

        [Key]
        [DataMember]
        public int kNotification { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kNotification;
        }
    }
}
