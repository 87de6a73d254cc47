/*
 * Callback that returns the eBay item key its implementer has selected.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Domain.Contracts.Processes.Ebay
{
    public interface ISelectEbayItemHandler
    {
        EbayItemKey GetSelectedEbayItem();
    }
}
