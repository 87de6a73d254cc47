// Stand-in: the Amazon listing category visibility settings; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public static class AmazonKategorieStateConfigController
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(AmazonKategorieStateConfigController) })
            {
                form.ShowDialog();
            }
        }
    }
}
