/*
 * Holds the eBay user key chosen as the new owner and returns it unchanged whenever the
 * change-user process asks for it.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Processes.Ebay.ChangeEbayUser;

namespace CYLATRO.Domain.Wawi.Processes.Ebay.ChangeEbayUser
{
    internal class SelectNewEbayUserHandler : ISelectNewEbayUserHandler
    {
        private readonly EbayUserKey _eBayUserKey;

        public SelectNewEbayUserHandler(EbayUserKey eBayUserKey)
        {
            _eBayUserKey = eBayUserKey;
        }

        public EbayUserKey GetEbayUserKey()
        {
            return _eBayUserKey;
        }
    }
}
