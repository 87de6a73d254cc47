/*
 * Deletes Amazon items identified by item key and Artikel key. It can delete one item, a batch of
 * pairs, one item silently, or all status-null items of an Artikel.
 */
using System.Collections.Generic;

namespace melveFen.Classes.plattformen.AmazonListing
{

    public interface IAmazonItemDeleter
    {
        /// <param name="itemsToDelete">itemKey, artikelKey</param>
        void DeleteItems(List<KeyValuePair<int, int>> itemsToDelete);
        void DeleteItem(int itemKey, int artikelKey);
        /// <summary>
        /// Takes the same item and Artikel keys as DeleteItem.
        /// </summary>
        void DeleteItemSilently(int itemKey, int artikelKey);

        /// <summary>
        /// Löscht alle StatusNull-ArtikelItems. 
        /// </summary>
        void DeleteStatusNullItems(int artikelKey);
    }

}
