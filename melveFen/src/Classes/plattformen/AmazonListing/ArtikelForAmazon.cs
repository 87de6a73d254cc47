namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// The article that an Amazon listing group is built for: its listing item (pf_amazon_Item), account and group.
    /// </summary>
    public class ArtikelForAmazon
    {
        public int ArtikelKey { get; set; }

        public int ItemKey { get; set; }

        public int UserKey { get; set; }

        public int GroupKey { get; set; }
    }
}
