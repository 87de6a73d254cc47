// Stand-in: until the first commit's Forms/Ebay/EbayGlobaleVorlagenVerwaltung (the global eBay templates) compiles; it opens EbayItemForm, which waits on the eBay item records (cylatroEbay_item) and EbayHelper.Mode.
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
