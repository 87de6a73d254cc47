using CYLATRO.Database;

namespace CYLATRO.Wawi.Abgleich.Ebay.Repository
{
    /// <summary>
    /// The errors that eBay reported when revising an item (ebay_item_reviseerror).
    /// </summary>
    public static class EbayItemReviseErrorRepository
    {
        /// <summary>
        /// Deletes the revise errors that no view shows any more: the error view shows only an item's newest error
        /// (the highest kItemReviseError), and none of an item that no longer exists.
        /// </summary>
        public static int RemoveOutdatedErrors(IDatabaseConnection connection) =>
            connection.ExecuteNonQuery(
                @"DELETE reviseError FROM ebay_item_reviseerror AS reviseError
WHERE NOT EXISTS (SELECT 1 FROM ebay_item WHERE ebay_item.kItem = reviseError.kItem)
    OR EXISTS (SELECT 1 FROM ebay_item_reviseerror AS newer WHERE newer.kItem = reviseError.kItem AND newer.kItemReviseError > reviseError.kItemReviseError)");
    }
}
