/*
 * Sets the permanently connected values of one IAmazonGroup in place.
 */
namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IAmazonPermanentlyConnectedValuesSetter
    {
        void SetValuesFor(IAmazonGroup amazonGroup);
    }
}
