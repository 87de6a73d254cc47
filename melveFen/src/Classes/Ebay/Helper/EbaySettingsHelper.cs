using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Ebay.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay.Helper
{
    /// <summary>
    /// Checks that the eBay dialogs need before they open.
    /// </summary>
    public static class EbaySettingsHelper
    {
        /// <summary>
        /// Tells when no eBay account exists or an account's marketplace has no metadata yet; true when both are there.
        /// </summary>
        public static bool MessageEbayUsersAndMetadataMissing()
        {
            if (!cylatroEbay_userList.FindFirst(1).Any())
            {
                privaNix.cylatroMessageBox.Show(EbayResources.EbaySettingsHelper_MessageEbayUsersMissing_Kein_eBay_Benutzer_gefunden_,
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return false;
            }

            return EbayMetadataHelper.MessageMetadataMissing();
        }
    }
}
