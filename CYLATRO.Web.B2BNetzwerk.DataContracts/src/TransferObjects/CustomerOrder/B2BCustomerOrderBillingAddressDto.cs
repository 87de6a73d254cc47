/*
 * Plain transfer object for an order's billing address: customer id, own Id, company and name
 * fields, street and extra address line, zip code, city, state, country ISO code, contact numbers,
 * e-mail, VAT number and delivery instruction.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.CustomerOrder
{
	public class B2BCustomerOrderBillingAddressDto
	{
		public int CustomerId { get; set; }
		public int Id { get; set; }
		public string City { get; set; }
		public string Company { get; set; }
		public string CountryIso { get; set; }
		public string DeliveryInstruction { get; set; }
		public string EMail { get; set; }
		public string ExtraAddressLine { get; set; }
		public string Fax { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Mobile { get; set; }
		public string Phone { get; set; }
		public string Salutation { get; set; }
		public string State { get; set; }
		public string Street { get; set; }
		public string Title { get; set; }
		public string VatNumber { get; set; }
		public string ZipCode { get; set; }
	}
}
