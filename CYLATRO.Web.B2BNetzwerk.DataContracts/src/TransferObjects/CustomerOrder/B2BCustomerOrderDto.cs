/*
 * Plain transfer object for a customer order, holding header data such as number, status,
 * currency, carrier, payment and shipping details, dates and total, plus lists of billing and
 * shipping addresses, payment info, attributes and items.
 */
using System;
using System.Collections.Generic;
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.CustomerOrder
{
	public class B2BCustomerOrderDto
	{
		public int CustomerId { get; set; }
		public int Id { get; set; }
		/// <summary>
		/// Declared as a list, so an order can carry zero, one or several billing addresses; the
		/// same holds for ShippingAddress and PaymentInfo.
		/// </summary>
		public List<B2BCustomerOrderBillingAddressDto> BillingAddress { get; set; }
		public string CarrierName { get; set; }
		public DateTime CreationDate { get; set; }
		public string CurrencyIso { get; set; }
		public DateTime EstimatedDeliveryDate { get; set; }
		public string Locale { get; set; }
		public string Note { get; set; }
		public string OrderNumber { get; set; }
		public DateTime PaymentDate { get; set; }
		public List<B2BCustomerOrderPaymentInfoDto> PaymentInfo { get; set; }
		public string PaymentModuleCode { get; set; }
		public string PaymentStatus { get; set; }
		public string Pui { get; set; }
		public List<B2BCustomerOrderShippingAddressDto> ShippingAddress { get; set; }
		public DateTime ShippingDate { get; set; }
		/// <summary>
		/// legacy
		/// </summary>
		public string ShippingInfo { get; set; }
		public string ShippingMethodName { get; set; }
		public string Status { get; set; }
		public double TotalSum { get; set; }
		public List<B2BCustomerOrderAttrDto> Attributes { get; set; }
		public List<B2BCustomerOrderItemDto> Items { get; set; }
	}
}
