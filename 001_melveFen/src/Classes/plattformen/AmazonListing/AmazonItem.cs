namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// An item (one field) of an Amazon listing template.
    /// </summary>
    public class AmazonItem
    {
    }
}
