/*
 * Runs the negotiation part of an eBay sync for one seller account. Synchronize opens one database
 * batch, optionally fetches eligible items and then always sends pending offers through the same
 * connection. Each of the two steps catches its own exceptions and writes them to the progress
 * log, so a failed fetch does not stop the sending. SendItemIds, if set before Synchronize, both
 * forces the fetch and limits it to the IDs it lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Abgleich.Ebay;
using CYLATRO.Wawi.Abgleich.Ebay.ApplicationServices.Negotiations;
using CYLATRO.Wawi.Abgleich.Ebay.Calls;
using CYLATRO.Wawi.Abgleich.Ebay.Models;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using CYLATRO.Wawi.Ebay.Negotiation.ApplicationServices;
using CYLATRO.Wawi.Ebay.Negotiation.ApplicationServices.Interfaces;
using CYLATRO.Wawi.Ebay.Negotiation.Domain.Entity.Offer;

namespace melveFen.Classes.plattformen.calls.ebay.Negotiation
{
    public class CallEbayNegotiationService
    {
        private readonly prireTec.classes.solsaTec.cylatroEbay_user _ebayUser;
        private readonly ApiOptions _apiOptions;
        private readonly IGesamtprogress _gesamtprogress;
        /// <summary>
        /// Holds comma-separated eBay item IDs; when it is null or empty, the fetch has no ID
        /// restriction.
        /// </summary>
        public string SendItemIds { get; set; }

        public CallEbayNegotiationService(prireTec.classes.solsaTec.cylatroEbay_user ebayUser, ApiOptions apiOptions, IGesamtprogress gesamtprogress)
        {
            _ebayUser = ebayUser;
            _apiOptions = apiOptions;
            _gesamtprogress = gesamtprogress;
        }

        /// <summary>
        /// Null or empty input gives null, which means no filter. Input without a comma gives a
        /// single trimmed entry. Otherwise the string is split on commas, empty pieces are dropped
        /// and each piece is trimmed, so " 12, 34,,56 " becomes ["12","34","56"]. Because
        /// RemoveEmptyEntries runs before Trim, a piece made only of spaces stays in the list as an
        /// empty string.
        /// </summary>
        private IList<string> GetGlobalOptionsItemIds()
        {
            if (string.IsNullOrEmpty(SendItemIds))
            {
                return null;
            }
            if (!SendItemIds.Contains(','))
            {
                return [SendItemIds.Trim()];
            }
            var ids = SendItemIds.Split([','], StringSplitOptions.RemoveEmptyEntries).Select(id => id.Trim()).ToArray();
            return ids;
        }

        public void Synchronize(EbaySynchronizeResponse response)
        {
            using var db = DbConnectionManager.Current.GetDatabaseConnection();
            // Both steps share this batch connection, and it is disposed when Synchronize returns.
            using var connection = db.BeginBatch();
            // The fetch runs when eBay's sync response asks for it or when item IDs were set
            // manually.
            if (response.EbayMessages.RequestNegotiationEligibleItems || !string.IsNullOrEmpty(SendItemIds))
            {
                RequestEligibleItems(response, connection);
            }
            // Offers are sent whether the fetch was skipped, succeeded or failed.
            SendOffer(response, connection);
        }

        private void RequestEligibleItems(EbaySynchronizeResponse response, IDatabaseConnection connection)
        {
            try
            {
                var call = new CallEbayFindEligibleItemList(_ebayUser, _gesamtprogress, _apiOptions, response.SyncId, GetGlobalOptionsItemIds());
                call.Execute(connection);
            }
            catch (Exception exc)
            {
                // The logged text includes the stack trace as well as the message.
                _gesamtprogress.LogManager.WriteLog(_ebayUser.cName, string.Format(Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogMessages.NegotiationItemImportFehlgeschlagen, exc.Message + Environment.NewLine + exc.StackTrace), Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Error);
            }
        }

        private void SendOffer(EbaySynchronizeResponse response, IDatabaseConnection connection)
        {
            try
            {
                var call = new CallEbaySendNegotiationOffers(_ebayUser, _gesamtprogress, _apiOptions);
                call.Execute(response, connection);
            }
            catch (Exception exc)
            {
                _gesamtprogress.LogManager.WriteLog(_ebayUser.cName, string.Format(Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogMessages.NegotiationSendOfferFehlgeschlagen, exc.Message + Environment.NewLine + exc.StackTrace), Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Error);
            }
        }
    }
}
