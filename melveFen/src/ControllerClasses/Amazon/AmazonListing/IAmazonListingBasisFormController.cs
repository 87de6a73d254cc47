/*
 * Runs the basis listing form for one IAmazonGroup and returns its DialogResult.
 */
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public interface IAmazonListingBasisFormController
    {
        DialogResult Run(IAmazonGroup amazonGroup);
    }
}
