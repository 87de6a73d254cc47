namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.CustomerOrder
{
	/// <summary>
	/// Shipping address of an order.
	/// </summary>
	public class B2BCustomerOrderShippingAddressDto
	{
	}
}
