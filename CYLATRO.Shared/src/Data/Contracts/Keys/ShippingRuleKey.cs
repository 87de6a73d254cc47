/*
 * Wraps a shipping rule's integer identifier so it can be serialized and handled through the base
 * key type.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a shipping rule.
    /// </summary>
    [DataContract]
    public class ShippingRuleKey : SimpleIdentityKey
    {
        public ShippingRuleKey(int kShippingRule)
        {
            this.kShippingRule = kShippingRule;
        }

        [Key]
        [DataMember]
        public int kShippingRule { get; protected set; }

        /// <summary>
        /// Reports the number given to the constructor; no range is enforced, so 0 passes through.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kShippingRule;
        }
    }
}
