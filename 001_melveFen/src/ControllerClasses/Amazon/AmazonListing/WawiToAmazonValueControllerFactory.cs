// Stand-in: the Amazon listing value mapping settings; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public static class WawiToAmazonValueControllerFactory
    {
        public static Form Create()
        {
            return new Form { Text = nameof(WawiToAmazonValueControllerFactory) };
        }
    }
}
