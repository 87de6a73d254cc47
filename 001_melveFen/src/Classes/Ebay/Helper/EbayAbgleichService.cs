using System;
using System.Globalization;
using System.Threading;
using CYLATRO.Wawi.Abgleich.Ebay.Calls;
using CYLATRO.Wawi.Abgleich.Ebay.Configuration;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using melveFen.Classes.Ebay.UserMessages;
using melveFen.Classes.plattformen;
using melveFen.Classes.plattformen.calls;
using melveFen.Classes.plattformen.calls.ebay;
using melveFen.Classes.plattformen.calls.ebay.CompleteSale;
using melveFen.Classes.Marktplatzverwaltung.Ebay;
using melveFen.Classes.plattformen.calls.ebay.OrderImport;
using melveFen.Classes.plattformen.calls.ebay.Feedback;
using melveFen.Classes.plattformen.calls.ebay.MemberMessage;
using melveFen.Classes.plattformen.calls.ebay.UserMessages;
using melveFen.Classes.UniqueSessionManager;
using melveFen.Forms.Ebay.Resources;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay.Helper
{
    /// <summary>
    /// The eBay sync that the native main program starts (036's CYLATRO_EbayAbgleich), for every eBay account that is
    /// not locked and under the one eBay sync session: the steps of the first commit's sync (CallEbaySynchronize) whose
    /// calls are in the build, in its order: the sync starts at the eBay service's API (without its answer the account's
    /// sync stops there); with a time to fetch from, the service fetches the orders changed since then
    /// (CallEbayRequestOrders); with the options, the seller and shipping discount profiles are updated; the orders it read become the account's sales, buyers and checkouts (CallEbayOrderImport);
    /// the queued member messages and feedback go to the eBay service; the account's user messages come into
    /// dbo.ebay_usermessagequeue, are handed to their handlers (MessageHandlerForwarder) and acknowledged up to the last one
    /// handled; with the sync's option the completed checkouts become Wawi orders; the queued payment and shipping status
    /// go to eBay (CallEbayCompleteSale) and eBay's results to them come back (CallEbayCompleteSaleResult); and the
    /// account's sync date is saved.
    /// </summary>
    public static class EbayAbgleichService
    {
        /// <summary>A batch of this many user messages means more are waiting.</summary>
        private const int UserMessageBatch = 1000;

        /// <param name="nUpdateBilderBeschreibung">1: the listings' pictures and descriptions are updated too.</param>
        /// <param name="nGuiMode">0: run by the worker, no message boxes.</param>
        /// <param name="cRetValue">What the sync reports back to the main program.</param>
        public static void ExecuteEbayAbgleich(int nUpdateBilderBeschreibung, int nGuiMode, out string cRetValue)
        {
            IPlattformAbgleichOptionen options = PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(
                bilderUndBeschreibungenAktualisieren: nUpdateBilderBeschreibung == 1,
                keineMessageboxenAnzeigen: nGuiMode == 0,
                initiatedByWorker: nGuiMode == 0);

            using var session = new UniqueEbaySessionManager("CYLATRO_EbayAbgleich");
            if (!session.StartSession())
            {
                cRetValue = "Der eBay-Abgleich läuft bereits auf einem anderen Client.";
                return;
            }

            Abgleichen(options, new LogManager());
            cRetValue = EbayResources.EbayAbgleichService_ExecuteEbayAbgleich______WORKER_BEENDET;
        }

        /// <summary>
        /// The sync's steps for every eBay account that is not locked, under a session that the caller holds (the worker's
        /// or the sync dialog's); each account's log entries go to <paramref name="logManager"/>.
        /// </summary>
        public static void Abgleichen(IPlattformAbgleichOptionen options, ILogManager logManager)
        {
            var ebayUserList = new cylatroEbay_userList();
            ebayUserList.fillListFromDB("SELECT * FROM dbo.ebay_user WHERE ebay_user.nGesperrt = 0 ORDER BY ebay_user.kEbayuser");
            foreach (cylatroEbay_user ebayUser in ebayUserList)
            {
                var gesamtprogress = new Gesamtprogress { LogManager = logManager };
                var apiOptions = new ApiOptions(GlobalOptions.EazyauctionApiEbayBasepath);
                logManager.WriteLog(ebayUser.cName, string.Format(LogMessages.StartAbgleich, ebayUser.cName), LogEntry.Type.Success);

                // The user's language: the program's, as no file keeps one per user.
                var synchronize = new EbaySynchronize(ebayUser,
                    new SynchronizeOptions(options.LoadStoreCategories, options.ModificationTimeFrom.HasValue), apiOptions,
                    CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
                var response = new ApiCallExecutor<EbaySynchronizeResponse>(synchronize, logManager).Execute();
                if (response == null)
                {
                    logManager.WriteLog(ebayUser.cName, LogMessages.KeineAntwort, LogEntry.Type.Error, null, true);
                    continue;
                }

                SetCallEaUrls(response.Settings.EAServer, apiOptions);

                // With a time to fetch from, the service is asked for the orders changed since then.
                if (options.ModificationTimeFrom != null)
                {
                    logManager.WriteLog(ebayUser.cName, LogMessages.RequestOrders);
                    new CallEbayRequestOrders(ebayUser, gesamtprogress, options, apiOptions, response.SyncId).Execute();
                }

                // Stand-in: the sync's article and metadata steps (CallEbaySynchronize) wait on ChangedjallaZaChecker and
                // CallEbayHol_XX_SiteMetas, which the first commit does not hold.

                // With the sync's options, the first commit's profile updates put the service's seller and shipping
                // discount profiles in place (each for every account that is not locked, as the first commit's sync runs them).
                if (options.ImportShippingProfiles)
                {
                    new EbaySellerProfilesUpdate();
                }

                if (options.UpdateShippingRules)
                {
                    new EbayShippingDiscountProfilesUpdate();
                }

                // Stand-in: the sync's runtime, stock, listing and negotiation steps (CallEbaySynchronize) wait on the
                // listing upload calls and the negotiation services, which the first commit does not hold.

                // The orders that the service read from eBay become the account's sales, buyers and checkouts; a failure is
                // logged and the later steps still run.
                try
                {
                    new CallEbayOrderImport(ebayUser, gesamtprogress, options, null, apiOptions, response.SyncId).Execute();
                }
                catch (Exception exception)
                {
                    logManager.WriteLog(ebayUser.cName, string.Format(LogMessages.BestellimportFehlgeschlagen, exception.Message), LogEntry.Type.Error, null, true);
                }

                new MemberMessageSender(null, options).SendMessagesForUser(ebayUser);
                new FeedbackSender(null, options).SendFeedbackForUser(ebayUser);
                HoleUserMessages(ebayUser, options, logManager);

                // Stand-in: the worker's own setting to create the orders at once (cylatroHintergrunddienst) is in no file;
                // the option of the sync decides.
                if (options.CreateOrdersForPurchases)
                {
                    ErstelleAuftraege(ebayUser, logManager);
                }

                new CallEbayCompleteSale(ebayUser, gesamtprogress, options, apiOptions, response.SyncId).Execute();

                // A failure while fetching eBay's results is only logged, so the sync date is still saved.
                try
                {
                    new CallEbayCompleteSaleResult(ebayUser, gesamtprogress, options, apiOptions, response.SyncId).Execute();
                }
                catch (Exception exception)
                {
                    logManager.WriteLog(ebayUser.cName, string.Format(LogMessages.VerstandZahlungImportFehler, exception.Message), LogEntry.Type.Error, null, true);
                }

                ebayUser.dLetzerEbayAbgleich = DateTime.Now;
                ebayUser.Save();
            }
        }

        /// <summary>
        /// Every completed checkout not yet taken over (nStatus 0) becomes a Wawi order through the first commit's
        /// <see cref="EbayAuftragErstellenTools"/>; one that fails is logged and the others go on.
        /// </summary>
        private static void ErstelleAuftraege(cylatroEbay_user ebayUser, ILogManager logManager)
        {
            logManager.WriteLog(ebayUser.cName, LogMessages.ErstelleAuftraege);
            var checkoutList = new cylatroEbay_checkoutList();
            checkoutList.fillListFromDB("SELECT ebay_checkout.* FROM dbo.ebay_checkout WHERE ebay_checkout.nStatus = 0");
            foreach (cylatroEbay_checkout checkout in checkoutList)
            {
                try
                {
                    EbayAuftragErstellenTools.ErstelleBestellung(checkout, out int _);
                }
                catch (Exception exception)
                {
                    logManager.WriteLog(ebayUser.cName, string.Format(LogMessages.ErstelleAuftrageFehler, exception.Message, checkout.cOrderId), LogEntry.Type.Error);
                }
            }
        }

        /// <summary>
        /// The server that the sync's answer names takes the account's later calls, unless the setting
        /// UseEazyauctionDomainEbay keeps the configured address (as CallEbaySynchronize.SetCallEaUrls).
        /// </summary>
        private static void SetCallEaUrls(string url, ApiOptions apiOptions)
        {
            if (!GlobalOptions.UseEazyauctionDomainEbay)
            {
                EbayCalls.EazyauctionUrl = url;
                EbayCalls.Ear1Url = url;
                EbayCalls.Eaw3Url = url;
                EbayCalls.EaaddmUrl = url;
                apiOptions.BasePath = url;
            }
        }

        /// <summary>
        /// Run by the sync dialog (PlattformAbgleichController) before a manual eBay sync, under the eBay sync session.
        /// </summary>
        public static void RepairChangesConsistency()
        {
            // Stand-in: no file says which changes it repairs or where they are kept; it repairs nothing.
        }

        /// <summary>
        /// Fetches the account's user messages in batches until a batch is not full, acknowledging the highest message
        /// stored before the first; after each batch the queued messages go to their handlers and the last one handled
        /// is acknowledged. A failed batch is logged and ends the fetching.
        /// </summary>
        private static void HoleUserMessages(cylatroEbay_user ebayUser, IPlattformAbgleichOptionen options, ILogManager logManager)
        {
            AckHighestUserMessageQueueId(ebayUser, options);
            var groupedLogEntryCreator = new GroupedLogEntryCreator();
            while (true)
            {
                var callEbayGetUserMsg = new CallEbayGetUserMsg(ebayUser, null, options);
                try
                {
                    callEbayGetUserMsg.Execute();
                    if (callEbayGetUserMsg.MessageCount == 0 && callEbayGetUserMsg.ErrorMessage != null)
                    {
                        logManager.WriteLog(ebayUser.cName, callEbayGetUserMsg.ErrorMessage, LogEntry.Type.Error);
                    }

                    var messageId = new MessageHandlerForwarder(ebayUser, groupedLogEntryCreator).HandleMessages();
                    new CallEbayAckUserMsg(messageId, ebayUser, null, options).Execute();
                }
                catch (Exception exception)
                {
                    logManager.WriteLog(ebayUser.cName, "Datenverarbeitung fehlgeschlagen: " + exception.Message, LogEntry.Type.Error);
                    break;
                }

                if (callEbayGetUserMsg.MessageCount < UserMessageBatch)
                {
                    break;
                }

                Thread.Sleep(1000);
            }

            groupedLogEntryCreator.WriteLogMessages(logManager, ebayUser.cName);
        }

        private static void AckHighestUserMessageQueueId(cylatroEbay_user ebayUser, IPlattformAbgleichOptionen options)
        {
            var parameter = new pelriTix("userId", ebayUser.kEbayuser);
            var query = "SELECT MAX(ebay_usermessagequeue.kEbayDataUserOutputQueue) FROM dbo.ebay_usermessagequeue WHERE ebay_usermessagequeue.kEbayuser=@userId";
            long.TryParse(DB.getScalar(query, parameter), out var id);
            new CallEbayAckUserMsg(id, ebayUser, null, options).Execute();
        }
    }
}
