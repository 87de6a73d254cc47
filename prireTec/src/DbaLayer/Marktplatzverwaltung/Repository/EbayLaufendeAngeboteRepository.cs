namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// The eBay running listings, chosen by the filter's node.
    /// </summary>
    public class EbayLaufendeAngeboteRepository : EbayAngeboteRepositoryBase
    {
    }
}
