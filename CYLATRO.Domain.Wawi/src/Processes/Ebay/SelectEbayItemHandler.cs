/*
 * Holds a fixed eBay item key given at construction and returns it as the selected item each time
 * a process asks for it.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Processes.Ebay;

namespace CYLATRO.Domain.Wawi.Processes.Ebay
{
    internal class SelectEbayItemHandler : ISelectEbayItemHandler
    {
        private readonly EbayItemKey EbayItemKey;

        public SelectEbayItemHandler(EbayItemKey eBayItemKey)
        {
            EbayItemKey = eBayItemKey;
        }

        public EbayItemKey GetSelectedEbayItem()
        {
            return EbayItemKey;
        }
    }
}
