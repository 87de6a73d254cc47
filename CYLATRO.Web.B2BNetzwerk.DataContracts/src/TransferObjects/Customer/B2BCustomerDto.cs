/*
 * Plain transfer object for a customer record with address, contact, account and newsletter
 * fields, plus a list of B2BCustomerAttrDto key/value attributes; unlike the Product contracts it
 * carries no serialization attributes.
 */
using System;
using System.Collections.Generic;
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Customer
{
	public class B2BCustomerDto
	{
		public int CustomerGroupId { get; set; }
		public int Id { get; set; }
		public double AccountCredit { get; set; }
		/// <summary>
		/// DateTime is not nullable, so an unknown birthday cannot be null and stays
		/// DateTime.MinValue when left unset.
		/// </summary>
		public DateTime Birthday { get; set; }
		public string City { get; set; }
		public string Company { get; set; }
		public string CountryIso { get; set; }
		public DateTime CreationDate { get; set; }
		public string CustomerNumber { get; set; }
		public string DeliveryInstruction { get; set; }
		public double Discount { get; set; }
		public string EMail { get; set; }
		public string ExtraAddressLine { get; set; }
		public string Fax { get; set; }
		public string FirstName { get; set; }
		public bool HasCustomerAccount { get; set; }
		public bool HasNewsletterSubscription { get; set; }
		public bool IsActive { get; set; }
		public string Locale { get; set; }
		public string LastName { get; set; }
		public string Mobile { get; set; }
		public string Origin { get; set; }
		public string Phone { get; set; }
		public string Salutation { get; set; }
		public string State { get; set; }
		public string Street { get; set; }
		public string Title { get; set; }
		public string VatNumber { get; set; }
		public string WebsiteUrl { get; set; }
		public string ZipCode { get; set; }
		/// <summary>
		/// Nothing in this class initializes the list, so it is null until a caller assigns one,
		/// which is not the same as empty.
		/// </summary>
		public  List<B2BCustomerAttrDto> Attributes { get; set; }
	}
}
