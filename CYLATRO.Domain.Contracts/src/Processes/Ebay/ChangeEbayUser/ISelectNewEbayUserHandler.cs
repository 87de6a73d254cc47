/*
 * Callback that supplies the eBay user key chosen as the new user.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Domain.Contracts.Processes.Ebay.ChangeEbayUser
{
    public interface ISelectNewEbayUserHandler
    {
        EbayUserKey GetEbayUserKey();
    }
}
