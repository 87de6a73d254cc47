namespace CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

/// <summary>
/// The shipping address of a POS order (<see cref="OrderEntity.ShippingAddress"/>); where the till leaves its zip code and
/// street empty, the order is shipped to the billing address.
/// </summary>
public class CustomerOrderShippingAddress
{
    public string Salutation { get; set; }

    public string Title { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string Company { get; set; }

    public string Street { get; set; }

    public string ExtraAddressLine { get; set; }

    public string ZipCode { get; set; }

    public string City { get; set; }

    public string State { get; set; }

    /// <summary>The country, by ISO code or name.</summary>
    public string CountryIso { get; set; }

    public string Phone { get; set; }

    public string Mobile { get; set; }

    public string Fax { get; set; }

    public string EMail { get; set; }

    public string DeliveryInstruction { get; set; }
}
