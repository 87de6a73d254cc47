// Stand-in: the Amazon listing variation settings; the first commit holds only its texts (AmazonListingResources) and IWawiToAmazonVariationController, not the screen nor the tables of the Amazon variations and their mappings.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public static class WawiToAmazonVariationController
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(WawiToAmazonVariationController) })
            {
                form.ShowDialog();
            }
        }
    }
}
