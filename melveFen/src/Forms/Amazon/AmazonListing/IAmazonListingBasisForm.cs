namespace melveFen.Forms.Amazon.AmazonListing
{
    /// <summary>
    /// The basis form of the listing of one article in a category, as its controller, modifier and controls factory take it.
    /// </summary>
    public interface IAmazonListingBasisForm
    {
    }
}
