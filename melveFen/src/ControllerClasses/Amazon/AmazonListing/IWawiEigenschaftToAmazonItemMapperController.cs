/*
 * Shows the dialog that maps a Wawi Eigenschaft to the AmazonItem behind one control, for a group.
 */
using melveFen.Classes.plattformen.AmazonListing;
using melveFen.Forms.Amazon.AmazonListing;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public interface IWawiEigenschaftToAmazonItemMapperController
    {
        void ShowDialogFor(IAmazonControl control, IAmazonGroup amazonGroup);
    }
}
