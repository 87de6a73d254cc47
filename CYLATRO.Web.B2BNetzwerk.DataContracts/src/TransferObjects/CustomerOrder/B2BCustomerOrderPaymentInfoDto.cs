/*
 * Plain transfer object for an order's payment details, linked through CustomerOrderId, with bank
 * account fields (holder, number, bank code, name, BIC, IBAN) and credit card fields, all kept as
 * strings.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.CustomerOrder
{
	public class B2BCustomerOrderPaymentInfoDto
	{
		public int CustomerOrderId { get; set; }
		public int Id { get; set; }
		public string AccountHolder { get; set; }
		public string AccountNumber { get; set; }
		public string BankCode { get; set; }
		public string BankName { get; set; }
		public string Bic { get; set; }
		public string CreditCardExpiration { get; set; }
		public string CreditCardHolder { get; set; }
		public string CreditCardNumber { get; set; }
		public string CreditCardType { get; set; }
		public string CreditCardVerificationNumber { get; set; }
		public string Iban { get; set; }
	}
}
