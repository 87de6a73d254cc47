namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.CustomerOrder
{
	/// <summary>
	/// A free key/value pair of an order.
	/// </summary>
	public class B2BCustomerOrderAttrDto
	{
	}
}
