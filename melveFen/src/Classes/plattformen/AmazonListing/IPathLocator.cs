/*
 * Returns the Wawi path as a string, behind an interface.
 */
namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IPathLocator
    {
        string GetWawiPath();
    }
}
