/*
 * Carries one address of an eBay order as ten settable strings. Each starts as an empty string, so
 * an address whose parts are never set reads them as empty rather than null. A setter can still
 * assign null.
 */
namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Orders
{
    /// <summary>A billing or shipping address of an eBay order.</summary>
    public class OrderAddressModel
    {
        public string Name { get; set; } = string.Empty;

        public string Company { get; set; } = string.Empty;

        public string Street { get; set; } = string.Empty;

        public string AdditionalAddress { get; set; } = string.Empty;

        public string Zip { get; set; } = string.Empty;

        public string City { get; set; } = string.Empty;

        public string State { get; set; } = string.Empty;

        public string CountryCode { get; set; } = string.Empty;

        public string CountryName { get; set; } = string.Empty;

        public string Phone { get; set; } = string.Empty;
    }
}
