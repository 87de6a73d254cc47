namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
	/// <summary>
	/// Translated text of a product attribute.
	/// </summary>
	public class B2BProductAttrI18nDto
	{
	}
}
