namespace CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Models
{
    /// <summary>
    /// An address of a contact (Contact.tAddress).
    /// </summary>
    public interface IContactAddress
    {
        /// <summary>The company's name (cCompanyName).</summary>
        string CompanyName { get; }
    }
}
