/*
 * Carries an order's billing address as plain properties: the customer's keys, name, address and
 * contact texts, and a VAT number that the shipping address lacks.
 */
namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The billing address of a shop order.
    /// </summary>
    public class CustomerOrderBillingAddress : BaseConnectorModel
    {
        /// <summary>
        /// Starts as an empty Identity, with host 0 and endpoint null, not null.
        /// </summary>
        public Identity CustomerId { get; set; } = new Identity();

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

        public string CountryIso { get; set; }

        public string Phone { get; set; }

        public string Fax { get; set; }

        public string Mobile { get; set; }

        public string EMail { get; set; }

        public string DeliveryInstruction { get; set; }

        /// <summary>
        /// A plain string; nothing here checks its form or length.
        /// </summary>
        public string VatNumber { get; set; }
    }
}
