/*
 * Sets the images of an IAmazonGroup in place; nothing is returned.
 */
namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IAmazonImageSetter
    {
        void SetImages(IAmazonGroup amazonGroup);
    }
}
