/*
 * Callback that receives an existing eBay item and the target Artikel to copy it onto.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Domain.Contracts.Processes.Ebay.CopyEbayItem
{
    public interface ICopyEbayTemplateHandler
    {
        void CopyEbayItem(EbayItemKey oldEbayItem, ArtikelKey targetArtikel);
    }
}
