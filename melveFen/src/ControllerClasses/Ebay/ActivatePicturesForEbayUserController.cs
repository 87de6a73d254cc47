// Stand-in: the picture activation for one eBay account; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Ebay
{
    public static class ActivatePicturesForEbayUserController
    {
        public static void Run(int kEbayUser)
        {
            using (var form = new Form { Text = nameof(ActivatePicturesForEbayUserController) })
            {
                form.ShowDialog();
            }
        }
    }
}
