using CYLATRO.Database;

namespace CYLATRO.Wawi.Abgleich.Ebay.Repository
{
    /// <summary>The errors eBay reported on changes of running listings (ebay_item_reviseerror).</summary>
    public static class EbayItemReviseErrorRepository
    {
        /// <summary>
        /// Removes the errors that no longer hold: those of listings that are gone or no longer running, and those older
        /// than the listing's last successful update (ebay_item.dLetzteAktualisierung).
        /// </summary>
        public static void RemoveOutdatedErrors(IDatabaseConnection connection)
        {
            connection.ExecuteNonQuery(@"DELETE ebay_item_reviseerror FROM dbo.ebay_item_reviseerror
                LEFT JOIN dbo.ebay_item ON ebay_item.kItem = ebay_item_reviseerror.kItem
                WHERE ebay_item.kItem IS NULL OR ebay_item.Sent <> 'Y' OR ebay_item.Status NOT IN (3, 4)
                    OR ebay_item.dLetzteAktualisierung > ebay_item_reviseerror.dZeitpunkt");
        }
    }
}
