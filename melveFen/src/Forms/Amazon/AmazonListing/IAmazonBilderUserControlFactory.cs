/*
 * Creates the AmazonBilderUserControl for one IJallaZa Artikel and its IAmazonGroup.
 */
using melveFen.Classes.plattformen.AmazonListing;
using prireTec.classes.Interfaces;

namespace melveFen.Forms.Amazon.AmazonListing
{
    public interface IAmazonBilderUserControlFactory
    {
        AmazonBilderUserControl Create(IJallaZa artikel, IAmazonGroup group);
    }
}
