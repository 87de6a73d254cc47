/*
 * Asks eBay, through one API call for the given seller account, for orders changed since the
 * modification start time in the sync options. The start time is converted to a Unix timestamp
 * before it is sent. Execute only triggers the request and does not use the response.
 */
using CYLATRO.Wawi.Abgleich.Ebay;
using CYLATRO.Wawi.Abgleich.Ebay.Calls;
using CYLATRO.Wawi.Abgleich.Ebay.Models;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;

namespace melveFen.Classes.plattformen.calls.ebay.OrderImport
{
    public class CallEbayRequestOrders
    {
        private prireTec.classes.solsaTec.cylatroEbay_user EbayUser { get; }
        private IGesamtprogress Gesamtprogress { get; }
        private IPlattformAbgleichOptionen PlattformAbgleichOptionen { get; }
        private ApiOptions ApiOptions { get; }
        private string SyncId { get; }

        public CallEbayRequestOrders(
            prireTec.classes.solsaTec.cylatroEbay_user ebayUser,
            IGesamtprogress gesamtprogress,
            IPlattformAbgleichOptionen plattformAbgleichOptionen,
            ApiOptions apiOptions,
            string syncId)
        {
            this.EbayUser = ebayUser;
            this.Gesamtprogress = gesamtprogress;
            this.PlattformAbgleichOptionen = plattformAbgleichOptionen;
            this.ApiOptions = apiOptions;
            this.SyncId = syncId;
        }

        public void Execute()
        {
            // Reading .Value throws when ModificationTimeFrom is null, so the options must carry a
            // start time before Execute runs.
            var timestamp = Helper.DateTimeToUnixTimestamp(PlattformAbgleichOptionen.ModificationTimeFrom.Value);
            // The request carries the account, the API options, the timestamp as a long, and the
            // sync ID. The executor receives the progress log manager.
            var requestOrdersCall = new ApiCallExecutor<EbayRequestOrdersResponse>(new EbayRequestOrders(EbayUser, ApiOptions, (long)timestamp, SyncId), Gesamtprogress.LogManager);
            // The parsed response returned by Execute is not used here.
            requestOrdersCall.Execute();
        }
    }
}
