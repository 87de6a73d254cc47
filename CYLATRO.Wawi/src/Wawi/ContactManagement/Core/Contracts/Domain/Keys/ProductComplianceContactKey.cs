/*
 * Wraps the integer key of a product compliance contact as a SimpleIdentityKey, serializable
 * through DataContract with kProductComplianceContact as its only data member.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Keys
{
    /// <summary>
    /// Key of a product compliance contact, a person responsible for products (Contact.tProductComplianceContact).
    /// </summary>
    [DataContract]
    public class ProductComplianceContactKey : SimpleIdentityKey
    {
        public ProductComplianceContactKey(int kProductComplianceContact)
        {
            this.kProductComplianceContact = kProductComplianceContact;
        }

        /// <summary>
        /// The property is both the data-annotation key and the serialized member; GetIdentifier
        /// below hands back the same value.
        /// </summary>
        [Key]
        [DataMember]
        public int kProductComplianceContact { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kProductComplianceContact;
        }
    }
}
