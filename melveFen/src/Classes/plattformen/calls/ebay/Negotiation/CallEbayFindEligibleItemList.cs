/*
 * Fetches from eBay the items of one seller account that are eligible for negotiation and hands
 * the response to NegotiationCallService for parsing and storage. The request covers every site
 * configured for the account and can be narrowed to a list of item IDs. The caller supplies the
 * database connection, so storage takes part in the caller's batch. Two success log entries are
 * written only when the service reports a positive count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Abgleich.Ebay;
using CYLATRO.Wawi.Abgleich.Ebay.ApplicationServices.Negotiations;
using CYLATRO.Wawi.Abgleich.Ebay.Calls;
using CYLATRO.Wawi.Abgleich.Ebay.Models;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using CYLATRO.Wawi.Ebay.Negotiation.ApplicationServices;
using CYLATRO.Wawi.Ebay.Negotiation.ApplicationServices.Interfaces;

namespace melveFen.Classes.plattformen.calls.ebay.Negotiation
{
    public class CallEbayFindEligibleItemList
    {
        private readonly prireTec.classes.solsaTec.cylatroEbay_user _ebayUser;
        private readonly IGesamtprogress _progress;
        private readonly ApiOptions _apiOptions;
        private readonly string _syncId;
        /// <summary>
        /// This list is null when no item IDs were given, and it is passed to the request
        /// unchanged.
        /// </summary>
        private readonly IList<string> _itemIds;
        private readonly NegotiationCallService _negotiationCallService;

        public CallEbayFindEligibleItemList(
            prireTec.classes.solsaTec.cylatroEbay_user ebayUser,
            IGesamtprogress gesamtprogress,
            ApiOptions apiOptions,
            string syncId,
            IList<string> itemIdList = null)
        {
            _ebayUser = ebayUser;
            _progress = gesamtprogress;
            _apiOptions = apiOptions;
            _syncId = syncId;
            _itemIds = itemIdList;
            // The service is resolved once per instance and cast to the concrete type. The cast
            // throws if the resolver returns a different type.
            _negotiationCallService = (NegotiationCallService)this.GetDependencyResolver().GetInstance(typeof(NegotiationCallService));
        }

        public void Execute(IDatabaseConnection connection)
        {
            // The stopwatch starts before the API call, so the logged duration covers both the
            // request and the parsing.
            var dauer = System.Diagnostics.Stopwatch.StartNew();
            var siteIds = _ebayUser.EbayUserSites.Select(item => item.EbaySite.SiteID).ToArray();

            var call = new ApiCallExecutor<EbayNegotiationEligibleItemListResponse>(
                new EbayNegotiationFindEligibleItemList(_ebayUser, _apiOptions, siteIds, _syncId, _itemIds),
                _progress.LogManager);

            var result = call.Execute();
            // The return value is used only as a count: zero or less suppresses both log entries
            // below.
            var cnt = _negotiationCallService.ParseEligibleItemResponseAndCalcTotalNew(_ebayUser.kEbayuser, result, connection);
            if (cnt > 0)
            {
                // The elapsed time is split into whole minutes plus the seconds and milliseconds
                // components. For example, 75.2 s is logged as 1, 15, 200.
                _progress.LogManager.WriteLog(_ebayUser.cName, string.Format(Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogMessages.NegotiationItemImportAbgeschlossen, _ebayUser.cName, (int)dauer.Elapsed.TotalMinutes, dauer.Elapsed.Seconds, dauer.Elapsed.Milliseconds), Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Success);
                // The logbook entry also carries detail text with one line per site, for example
                // "SiteId [77] ItemIds: 1,2".
                prireTec.classes.solsaTec.cylatroEbay_logbuch.doLog(
                                                                 _ebayUser.kEbayuser,
                                                                 0,
                                                                 (int)LogLevel.Info,
                                                                 string.Format(Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogMessages.NegotiationItemImportAbgeschlossen, _ebayUser.cName, (int)dauer.Elapsed.TotalMinutes, dauer.Elapsed.Seconds, dauer.Elapsed.Milliseconds),
                                                                 string.Join(Environment.NewLine, result.EligibleItemList.Select(x => "SiteId [" + x.SiteId.ToString() + "] ItemIds: " + string.Join(",", x.ItemIdList)))
                                                                 );
            }
        }
    }
}
