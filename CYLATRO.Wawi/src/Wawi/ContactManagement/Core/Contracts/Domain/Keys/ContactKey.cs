/*
 * Wraps a contact's integer key as a SimpleIdentityKey; DataContract and DataMember let
 * DataContractSerializer carry kContact, and GetIdentifier returns it.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Keys
{
    /// <summary>
    /// Key of a contact (customer, supplier, producer).
    /// </summary>
    [DataContract]
    public class ContactKey : SimpleIdentityKey
    {
        public ContactKey(int kContact)
        {
            this.kContact = kContact;
        }

        /// <summary>
        /// Marks it as the data-annotation key; only subclasses can set it after construction.
        /// </summary>
        [Key]
        [DataMember]
        public int kContact { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kContact;
        }
    }
}
