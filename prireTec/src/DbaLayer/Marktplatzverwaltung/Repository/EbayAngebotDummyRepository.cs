namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// The eBay listings of the nodes that have no repository of their own: templates and ended listings, chosen by the filter's node.
    /// </summary>
    public class EbayAngebotDummyRepository : EbayAngeboteRepositoryBase
    {
    }
}
