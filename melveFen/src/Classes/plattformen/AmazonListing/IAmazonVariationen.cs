namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// An Amazon variation (pf_amazon_variationen) with the field of the flat file that takes its value.
    /// </summary>
    public interface IAmazonVariationen
    {
        int kAmazonVariationen { get; }

        string cName { get; }

        string cItemId { get; }
    }
}
