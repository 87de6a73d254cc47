using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Keys;

namespace CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Models
{
    /// <summary>
    /// A person responsible for products (product compliance contact) with the address of its contact.
    /// </summary>
    public interface IProductComplianceContactAggregate
    {
        ProductComplianceContactKey InnerKey { get; }

        IContactAddress Address { get; }
    }
}
