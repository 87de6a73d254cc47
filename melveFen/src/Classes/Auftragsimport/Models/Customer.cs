/*
 * Mutable data holder for a customer in the order import. It holds address and contact strings, a
 * discount, group, category and language IDs, flags and free key/value attributes, all as plain
 * auto-properties with no validation.
 */
namespace melveFen.Classes.Auftragsimport.Models;

public class Customer
{
    public int Id { get; set; }

    public string? CustomerNumber { get; set; }

    public string? Salutation { get; set; }

    public string? FirstName { get; set; }

    public string? LastName { get; set; }

    public string? Company { get; set; }

    public string? Street { get; set; }

    public string? ZipCode { get; set; }

    public string? City { get; set; }

    public string? Phone { get; set; }

    public string? Fax { get; set; }

    public string? EMail { get; set; }

    /// <summary>
    /// Decimal, so amounts keep exact decimal digits; it stays 0 when never set.
    /// </summary>
    public decimal Discount { get; set; }

    public string? VatNumber { get; set; }

    public string? Title { get; set; }

    public string? ExtraAddressLine { get; set; }

    public string? WebsiteUrl { get; set; }

    public string? Mobile { get; set; }

    public string? State { get; set; }

    public string? Origin { get; set; }

    public string? DeliveryInstruction { get; set; }

    public string? CountryIso { get; set; }

    public int CustomerGroupId { get; set; }

    public DateTime? Birthday { get; set; }

    public DateTime? CreationDate { get; set; }

    /// <summary>
    /// Has no initializer, so it is null until assigned, and code reading it has to handle null.
    /// </summary>
    public List<CustomerAttr> Attributes { get; set; }

    public bool Newsletter { get; set; }

    public int CustomerCategoryId { get; set; }

    public int LanguageId { get; set; }

    public bool Barrier { get; set; }

    public bool CashCustomer { get; set; }
}
