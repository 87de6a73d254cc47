namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Synchronize
{
    /// <summary>The version of an eBay site's metadata (categories, shipping services) that the eBay service holds.</summary>
    public class EbayMetaDataVersion
    {
        public int siteId { get; set; }

        public int version { get; set; }
    }
}
