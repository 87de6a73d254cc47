namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.CustomerOrder
{
	/// <summary>
	/// One position of an order.
	/// </summary>
	public class B2BCustomerOrderItemDto
	{
	}
}
