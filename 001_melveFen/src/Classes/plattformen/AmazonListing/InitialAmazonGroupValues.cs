namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// The values an Amazon listing group starts with before its template is loaded.
    /// </summary>
    public class InitialAmazonGroupValues
    {
    }
}
