using CYLATRO.Wawi.Abgleich.Ebay.Configuration;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Abgleich.Ebay.Calls
{
    /// <summary>
    /// Starts an account's sync at the eBay service (route "synchronize"): what the service is to prepare and the user's
    /// language, in which it writes its messages.
    /// </summary>
    public class EbaySynchronize : EbayCall<EbaySynchronizeResponse>
    {
        private readonly SynchronizeOptions _options;
        private readonly string _language;

        public EbaySynchronize(cylatroEbay_user ebayUser, SynchronizeOptions options, ApiOptions apiOptions, string language)
            : base(ebayUser, apiOptions)
        {
            _options = options;
            _language = language;
        }

        protected override string Route => "synchronize";

        protected override object Request => new
        {
            LoadStoreCategories = _options.LoadStoreCategories,
            RequestOrders = _options.RequestOrders,
            Language = _language,
        };
    }
}
