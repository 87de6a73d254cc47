namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Resolves the listing executer from the first commit's AmazonListingExecuterFactory; each call gives a new one
    /// with its own gateways and forms.
    /// </summary>
    public class AmazonListingExecuterContainer : IAmazonListingExecuterContainer
    {
        public IAmazonListingExecuter Resolve()
        {
            return new AmazonListingExecuterFactory().Create();
        }
    }
}
