namespace JalteVan.DataProvider
{
	internal partial class cylatroDataProvider
	{
		/// <summary>
		/// The name of a table without a name. Tables are named after their element type, so no table built from a
		/// type carries it.
		/// </summary>
		internal const string EmptyTableName = "";
	}
}
