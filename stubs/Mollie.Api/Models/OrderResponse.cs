// Stand-in for Mollie.Api's order (not served): an order's number and billing address as Mollie answers them.
namespace Mollie.Api.Models.Order.Response
{
    public class OrderResponse
    {
        public string Id { get; set; }

        public string OrderNumber { get; set; }

        public string Status { get; set; }

        public OrderAddressDetails BillingAddress { get; set; }
    }

    public class OrderAddressDetails
    {
        public string GivenName { get; set; }

        public string FamilyName { get; set; }

        public string Email { get; set; }
    }
}
