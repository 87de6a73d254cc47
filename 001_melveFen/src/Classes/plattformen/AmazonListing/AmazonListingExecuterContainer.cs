namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Resolves the listing executer; each call gives a new one.
    /// </summary>
    public class AmazonListingExecuterContainer : IAmazonListingExecuterContainer
    {
        public IAmazonListingExecuter Resolve()
        {
            return new AmazonListingExecuter();
        }
    }
}
