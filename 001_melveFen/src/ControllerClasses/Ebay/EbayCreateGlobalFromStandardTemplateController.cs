// Stand-in: the dialog that creates a global eBay template from a standard template; the first commit does not hold it by this name, and its item form (Forms/Ebay/EbayItemForm, mode InsertInDbVorlageGlobal) waits on the eBay item records (cylatroEbay_item).
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Ebay
{
    /// <summary>
    /// The dialog that creates a global eBay template from a standard template.
    /// </summary>
    public static class EbayCreateGlobalFromStandardTemplateController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run(int kEbayItem)
        {
            using var frm = new Form { Text = nameof(EbayCreateGlobalFromStandardTemplateController) };
            frm.ShowDialog();
        }
    }
}
