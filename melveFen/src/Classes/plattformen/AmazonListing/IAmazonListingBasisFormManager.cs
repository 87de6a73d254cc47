/*
 * Creates and renders the basis listing form and returns its DialogResult.
 */
using System.Windows.Forms;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IAmazonListingBasisFormManager
    {
        DialogResult CreateAndRenderForm();
    }
}
