/*
 * Flag values 1, 2 and 4 for listing item fields; All is 7.
 */
namespace melveFen.Classes.plattformen.AmazonListing
{
	public enum AmazonItemType
	{
		ItemSku = 1,
		ItemName = 2,
		ProductDescription = 4,
		All = ItemSku | ItemName | ProductDescription
	}
}
