/*
 * Sets AngebotVorbefuellen on eBay items whose primary or secondary category appears, for the
 * item's site, in the list returned by FindByProductRequiredEnabled(1). That list is loaded once
 * per instance on first use and is then searched in memory for each check.
 */
using prireTec.classes.solsaTec;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Classes.plattformen.calls.ebay
{
    public class ProductBasedShoppingCorrection
    {
        private IList<cylatroEbay_xx_categories> _categories;

        /// <summary>
        /// ??= loads the list on first access and reuses it for every later check made through the
        /// same instance.
        /// </summary>
        private IEnumerable<cylatroEbay_xx_categories> Categories => _categories ??= cylatroEbay_xx_categoriesList.FindByProductRequiredEnabled(1);

        /// <summary>
        /// A null item is ignored, and this method only ever sets the flag to true; it never clears
        /// it.
        /// </summary>
        public void Repair(cylatroEbay_item? ebayItem)
        {
            if (ebayItem == null)
            {
                return;
            }

            if (IsProductBasedShoppingCategory(ebayItem))
            {
                ebayItem.AngebotVorbefuellen = true;
            }
        }

        public bool IsProductBasedShoppingCategory(cylatroEbay_item ebayItem)
        {
            // Short-circuits, so the secondary category is only checked when the primary one does
            // not match.
            return IsProductBasedShoppingCategory(ebayItem.SiteID, ebayItem.PrimaryCategoryId)
                   || IsProductBasedShoppingCategory(ebayItem.SiteID, ebayItem.SecondaryCategoryId);
        }

        public bool IsProductBasedShoppingCategory(int siteId, int categoryId)
        {
            return Categories.Any(item => item.SiteID == siteId && item.CategoryId == categoryId);
        }
    }
}
