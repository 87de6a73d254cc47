namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// The article that an Amazon listing group is built for.
    /// </summary>
    public class ArtikelForAmazon
    {
    }
}
