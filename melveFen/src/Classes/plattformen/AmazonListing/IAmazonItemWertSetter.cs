/*
 * Sets one AmazonItem's Wert using data from its IAmazonGroup.
 */
namespace melveFen.Classes.plattformen.AmazonListing
{
	public interface IAmazonItemWertSetter
	{
		void SetWert(AmazonItem item, IAmazonGroup amazonGroup);
	}
}
