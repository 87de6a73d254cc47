namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Resolves the listing of several articles from the first commit's AmazonListingForMultipleArtikelsExecuterFactory.
    /// </summary>
    public class AmazonListingForMultipleArtikelsExecuterContainer
    {
        public AmazonListingForMultipleArtikelsExecuter Resolve()
        {
            return new AmazonListingForMultipleArtikelsExecuterFactory().Create();
        }
    }
}
