/*
 * Builds an IAmazonGroup from one IJallaZa Artikel in a single Execute call.
 */
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing {
	public interface IAmazonGroupConstructor {
		IAmazonGroup Execute(IJallaZa artikel);
	}
}
