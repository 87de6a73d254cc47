using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Ebay.Resources;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay.Helper
{
    /// <summary>
    /// The eBay marketplaces (sites) of the eBay accounts and whether their metadata (the marketplace's categories, which
    /// the eBay sync's metadata update fetches into ebay_xx_categories) is there.
    /// </summary>
    public static class EbayMetadataHelper
    {
        public enum GetEbaySitesOption
        {
            WithoutAllEbaySites
        }

        /// <summary>The marketplaces that at least one eBay account is on (ebay_user.SiteId), by their number.</summary>
        public static List<cylatroEbay_xx_sites> GetSitesForAllEbayUsers(GetEbaySitesOption option)
        {
            var lSites = new cylatroObjectList<cylatroEbay_xx_sites>();
            lSites.fillListFromDB("SELECT * FROM ebay_xx_sites WHERE SiteID IN (SELECT ebay_user.SiteId FROM ebay_user) ORDER BY SiteID");
            return lSites.lObject;
        }

        /// <summary>
        /// Tells which of the accounts' marketplaces have no categories yet; true when none is missing.
        /// </summary>
        public static bool MessageMetadataMissing()
        {
            var lOhneMetadaten = new cylatroObjectList<cylatroEbay_xx_sites>();
            lOhneMetadaten.fillListFromDB("SELECT * FROM ebay_xx_sites WHERE SiteID IN (SELECT ebay_user.SiteId FROM ebay_user)"
                + " AND NOT EXISTS (SELECT 1 FROM ebay_xx_categories WHERE ebay_xx_categories.SiteID = ebay_xx_sites.SiteID) ORDER BY SiteID");
            if (lOhneMetadaten.Count == 0)
            {
                return true;
            }

            privaNix.cylatroMessageBox.Show(string.Format(
                    EbayResources.EbayMetadataHelper_MessageMetadataMissing_Für_folgende_eBay_Marktplätze_fehlen_noch_Metadaten___0___Bitte_ergänzen_Sie_diese_Marktplätze_ggf__in_Ihren_eBay_Accounts_und_führen_Sie_einen_eBay_Abgleich_durch_,
                    string.Join(", ", lOhneMetadaten.lObject.Select(site => site.cName))),
                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            return false;
        }
    }
}
