using System;

namespace CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

/// <summary>
/// The billing address of a POS order (<see cref="OrderEntity.BillingAddress"/>): the till's customer, whom the POS order
/// mapping finds or creates as the Wawi customer.
/// </summary>
public class CustomerOrderBillingAddress
{
    public string Salutation { get; set; }

    public string Title { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string Company { get; set; }

    public string Street { get; set; }

    public string ExtraAddressLine { get; set; }

    /// <summary>The customer's additional note (tKunde.cZusatz).</summary>
    public string AddressAddition { get; set; }

    public string ZipCode { get; set; }

    public string City { get; set; }

    public string State { get; set; }

    /// <summary>The country, by ISO code or name.</summary>
    public string CountryIso { get; set; }

    public string Phone { get; set; }

    public string Mobile { get; set; }

    public string Fax { get; set; }

    public string EMail { get; set; }

    /// <summary>The customer's discount in percent; below 0 where the till sends none.</summary>
    public double Discount { get; set; } = -1;

    /// <summary>The Wawi customer group; 0 or less where the till names none.</summary>
    public int CustomerGroupId { get; set; }

    public DateTime? Birthday { get; set; }

    /// <summary>The birthday as the customer record keeps it (tKunde.cGeburtstag).</summary>
    public string DateOfBirth { get; set; }
}
