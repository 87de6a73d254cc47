namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// The eBay listings waiting to be listed, chosen by the filter's node.
    /// </summary>
    public class EbayAngebotEinzustellendRepository : EbayAngeboteRepositoryBase
    {
    }
}
