namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Creates an empty group whose template is kept in pf_amazon_vorlage.
    /// </summary>
    public class AmazonGroupFactory : IAmazonGroupFactory
    {
        public IAmazonGroup Create()
        {
            return new AmazonGroup(new VorlageGateway());
        }
    }
}
