/*
 * Callback that supplies the key of the target Artikel for a copy.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Domain.Contracts.Processes.Ebay.CopyEbayItem
{
    public interface ISelectTargetArtikelHandler
    {
        ArtikelKey GetArtikelKey();
    }
}
