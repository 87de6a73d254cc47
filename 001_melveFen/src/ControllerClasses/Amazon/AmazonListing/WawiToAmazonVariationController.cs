// Stand-in: the Amazon listing variation settings; the first commit does not hold this screen.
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
