// Stand-in: resolves the Amazon listing of several articles; the first commit does not hold this screen (its factory names some twenty parts it lacks).
namespace melveFen.Classes.plattformen.AmazonListing
{
    public class AmazonListingForMultipleArtikelsExecuterContainer
    {
        public AmazonListingForMultipleArtikelsExecuter Resolve()
        {
            return new AmazonListingForMultipleArtikelsExecuter();
        }
    }
}
