namespace melveFen.Classes.Auftragsimport.Models;

/// <summary>
/// The billing address of an imported order; string fields may be null when absent in the source.
/// </summary>
public class CustomerOrderBillingAddress
{
    public string? Salutation { get; set; }

    public string? Title { get; set; }

    public string? FirstName { get; set; }

    public string? LastName { get; set; }

    public string? Company { get; set; }

    public string? Street { get; set; }

    public string? ExtraAddressLine { get; set; }

    public string? ZipCode { get; set; }

    public string? City { get; set; }

    public string? State { get; set; }

    /// <summary>The ISO code of the country, as the importer looked it up.</summary>
    public string? CountryIso { get; set; }

    public string? Phone { get; set; }

    public string? Mobile { get; set; }

    public string? Fax { get; set; }

    public string? EMail { get; set; }

    /// <summary>The post number of a parcel station; empty takes the customer's.</summary>
    public string? PostId { get; set; }

    /// <summary>An addition to the address (the customer's cZusatz).</summary>
    public string? Additive { get; set; }

    /// <summary>The VAT id of the billing address; empty takes the customer's.</summary>
    public string? TaxId { get; set; }
}
