/*
 * Callback that receives an eBay item key together with the eBay user key it changes to.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Domain.Contracts.Processes.Ebay.ChangeEbayUser
{
    public interface IChangeEbayUserHandler
    {
        void ChangedEbayUser(EbayItemKey eBayItemKey, EbayUserKey eBayUserKey);
    }
}
