/*
 * Sends the pending negotiation offers of one seller account to eBay and records the outcome.
 * Execute loads the offers to send and posts them in chunks of 1000. For each chunk it collects
 * the offer details that the call service derives from the sent offers and writes eBay's
 * notifications to the logs. SaveAndLogResults then persists the collected data once, after all
 * chunks. A chunk whose request throws is logged and adds nothing to the saved results, and every
 * message goes both to the progress log and to the account's logbook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Abgleich.Ebay.ApplicationServices.Negotiations;
using CYLATRO.Wawi.Abgleich.Ebay.Calls;
using CYLATRO.Wawi.Abgleich.Ebay.Models;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using CYLATRO.Wawi.Ebay.Negotiation.ApplicationServices;
using CYLATRO.Wawi.Ebay.Negotiation.ApplicationServices.Interfaces;
using CYLATRO.Wawi.Ebay.Negotiation.Domain.Entity.Offer;

namespace melveFen.Classes.plattformen.calls.ebay.Negotiation
{
    public class CallEbaySendNegotiationOffers
    {
        private readonly prireTec.classes.solsaTec.cylatroEbay_user _ebayUser;
        private readonly IGesamtprogress _gesamtProgress;
        private readonly ApiOptions _apiOptions;
        /// <summary>
        /// This field is not readonly because Execute restarts it on every run. SaveAndLogResults
        /// reads it, so that method only works after Execute has set it.
        /// </summary>
        private System.Diagnostics.Stopwatch _dauer;
        private readonly NegotiationCallService _negotiationCallService;
        private readonly INegotiationSendOfferService _negotiationSendOfferService;

        public CallEbaySendNegotiationOffers(prireTec.classes.solsaTec.cylatroEbay_user ebayUser,
            IGesamtprogress gesamtprogress,
            ApiOptions apiOptions)
        {
            _ebayUser = ebayUser;
            _gesamtProgress = gesamtprogress;
            _apiOptions = apiOptions;
            _negotiationSendOfferService = (INegotiationSendOfferService)this.GetDependencyResolver().GetInstance(typeof(INegotiationSendOfferService));
            _negotiationCallService = (NegotiationCallService)this.GetDependencyResolver().GetInstance(typeof(NegotiationCallService));
        }

        /// <summary>
        /// An empty list means nothing is saved or logged. Otherwise, offers flagged SendManually
        /// have the flag reset to false and are saved. Then the status of every entry is saved, and
        /// one success entry is logged whose details join the string form of each entry.
        /// </summary>
        private void SaveAndLogResults(IList<NegotiationOfferDetails> negotiationOfferDetailList, IDatabaseConnection connection)
        {
            if (negotiationOfferDetailList.Count > 0)
            {
                var negotiationOffersSendManually = negotiationOfferDetailList
                    .Where(item => item.Offer.SendManually)
                    .ToList();
                if (negotiationOffersSendManually.Any())
                {
                    foreach (var negotiationOfferDetails in negotiationOffersSendManually)
                    {
                        // The cleared flag is the value persisted by the following Save.
                        negotiationOfferDetails.Offer.SendManually = false;
                    }
                    _negotiationSendOfferService.Save(negotiationOffersSendManually.Select(item => item.Offer).ToList(), connection);
                }

                _negotiationSendOfferService.Save(negotiationOfferDetailList.Select(e => e.OfferStatus).ToList(), connection);
                WriteLog(string.Format(Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogMessages.NegotiationSendOfferAbgeschlossen, _ebayUser.cName, (int)_dauer.Elapsed.TotalMinutes, _dauer.Elapsed.Seconds, _dauer.Elapsed.Milliseconds), string.Join(Environment.NewLine, negotiationOfferDetailList), Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Success);
            }
        }

        /// <summary>
        /// The call service builds the request from this chunk's offers, and the parsed eBay
        /// response is returned.
        /// </summary>
        private EbayNegotiationSendOfferListResponse SendRequest(IList<NegotiationOfferEntity> negotiationOfferList, string syncId, IDatabaseConnection connection)
        {
            var call = new ApiCallExecutor<EbayNegotiationSendOfferListResponse>(
                _negotiationCallService.CreateOfferRequest(negotiationOfferList, _ebayUser, _apiOptions, syncId, connection),
                _gesamtProgress.LogManager);
            return call.Execute();
        }

        public void Execute(EbaySynchronizeResponse response, IDatabaseConnection connection)
        {
            _dauer = System.Diagnostics.Stopwatch.StartNew();
            // Materialising the list once means the emptiness check and the chunking do not
            // enumerate the source separately.
            var negotiationOfferList = _negotiationCallService.GetSendOfferEntities(_ebayUser, connection).ToList();
            if (!negotiationOfferList.Any())
            {
                return;
            }
            var loggingDataList = new List<NegotiationOfferDetails>();
            // Offers are split into sets of at most 1000, so 2500 offers give three requests of
            // 1000, 1000 and 500.
            foreach (var itemsToSend in negotiationOfferList.InSetsOf(1000))
            {
                try
                {
                    var sendOfferResponse = SendRequest(itemsToSend, response.SyncId, connection);
                    // The details are gathered only after SendRequest returns; if it throws, the
                    // rest of this block is skipped for the chunk.
                    var day30EntityList = _negotiationCallService.GetNegotiationOffersFromSentOffers(itemsToSend, connection);
                    loggingDataList.AddRange(day30EntityList);
                    WriteNotifications(sendOfferResponse);
                }
                catch (Exception exc)
                {
                    // The error is logged with empty details, and the loop moves on to the next
                    // chunk.
                    WriteLog(string.Format(Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogMessages.NegotiationItemImportFehlgeschlagen, exc.Message), string.Empty, Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Error);
                }
            }

            // This runs even if every chunk failed; the list is then empty and nothing is saved.
            SaveAndLogResults(loggingDataList, connection);
        }

        /// <summary>
        /// A null response or a null Notifications object passes null lists through, and
        /// WriteNotificationList skips them.
        /// </summary>
        private void WriteNotifications(EbayNegotiationSendOfferListResponse sendOfferResponse)
        {
            WriteNotificationList(sendOfferResponse?.Notifications?.Info, Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Info);
            WriteNotificationList(sendOfferResponse?.Notifications?.Warning, Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Warning);
            WriteNotificationList(sendOfferResponse?.Notifications?.Error, Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Error);
        }

        private void WriteNotificationList(IList<CYLATRO.Wawi.Abgleich.Ebay.Models.Notifications.NotificationModel> notifications, Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type type)
        {
            if (notifications.IsNullOrEmpty())
            {
                return;
            }
            foreach (var notification in notifications)
            {
                // The progress log shows only the message, while the logbook details add the code
                // in the form "[code]: message".
                WriteLog(notification.Message, $"[{notification.Code}]: {notification.Message}", type);
            }
        }

        private void WriteLog(string message, string details, Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type type)
        {
            _gesamtProgress.LogManager.WriteLog(_ebayUser.cName, message, type);
            // The level stays -1 for any type outside the four handled ones, and the logbook then
            // receives -1.
            int logLevel = -1;
            switch (type)
            {
                case Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Info:
                case Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Success:
                    logLevel = (int)LogLevel.Info;
                    break;
                case Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Warning:
                    logLevel = (int)LogLevel.Warnung;
                    break;
                case Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Error:
                    logLevel = (int)LogLevel.Fehler;
                    break;
            }
            prireTec.classes.solsaTec.cylatroEbay_logbuch.doLog(_ebayUser.kEbayuser, 0, logLevel, message, details);
        }
    }
}
