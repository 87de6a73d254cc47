// Stand-in: the management of the global eBay templates; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Ebay
{
    public class EbayGlobalTemplateManagementController
    {
        public void Run()
        {
            using (var form = new Form { Text = nameof(EbayGlobalTemplateManagementController) })
            {
                form.ShowDialog();
            }
        }
    }
}
