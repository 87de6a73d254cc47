/*
 * Plain key/value attribute attached to a customer through CustomerId.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Customer
{
	public class B2BCustomerAttrDto
	{
		public int CustomerId { get; set; }
		public string Key { get; set; }
		public string Value { get; set; }
	}
}
