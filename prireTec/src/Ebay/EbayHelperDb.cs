using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.classes.solsaTec;

namespace prireTec.Ebay
{
    /// <summary>
    /// What the database says about eBay (in no file; written from its caller, the eBay order creation).
    /// </summary>
    public static class EbayHelperDb
    {
        /// <summary>
        /// The platform of each eBay site (ebay_xx_sites) that an order from it is booked on. No file gives a site a
        /// platform of its own: every site is eBay's platform (30, as the first commit numbers eBay's platform).
        /// </summary>
        public static IDictionary<int, cylatroPlattform.PlattformTyp> MapSiteIdToPlattform
        {
            get
            {
                return DB.getDataRows("SELECT SiteID FROM dbo.ebay_xx_sites").Rows.Cast<DataRow>()
                         .ToDictionary(row => Convert.ToInt32(row["SiteID"]), row => cylatroPlattform.PlattformTyp.eBay);
            }
        }
    }
}
