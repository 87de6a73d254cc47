/*
 * Identifies a supplier of the fulfilment network by one integer, which is both the data key and
 * the serialized data member.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Keys
{
    /// <summary>
    /// The key of a supplier of the fulfilment network (dbo.tLieferant.kLieferant).
    /// </summary>
    [DataContract]
    public class FulfillmentLieferantKey : IdentityKey
    {
        public FulfillmentLieferantKey(int kLieferant)
        {
            this.kLieferant = kLieferant;
        }

        [Key]
        [DataMember]
        public int kLieferant { get; protected set; }

        public override bool IsNew()
        {
            // Zero is the only value that counts as new; any other value, negative ones included,
            // does not.
            return kLieferant == 0;
        }
    }
}
