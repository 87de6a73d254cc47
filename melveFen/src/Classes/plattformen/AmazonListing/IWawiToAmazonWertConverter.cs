/*
 * Converts a Wawi Wert string to its Amazon form for one AmazonItem.
 */
namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IWawiToAmazonWertConverter
    {
        string Convert(string wert, AmazonItem item);
    }
}
