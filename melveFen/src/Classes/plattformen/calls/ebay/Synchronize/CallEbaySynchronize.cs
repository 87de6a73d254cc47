/*
 * Runs one full eBay synchronization pass for a single seller account. It first calls the
 * synchronize endpoint, and the response (sync id, server URL, metadata versions, latest message
 * ids) feeds most later steps. The steps run in a fixed order: order requests, listing and
 * metadata updates, listing checks that enqueue further calls on the shared progress object, order
 * import, negotiation, messages, feedback, draining the user message queue, creating orders from
 * checkouts, complete sale and its results, and finally saving the sync date. Every step goes
 * through a stopwatch helper that traces its start and elapsed time. Some steps catch and log
 * their own failures so the pass goes on; an exception from the others ends Execute early.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using CYLATRO.Entities;
using CYLATRO.Wawi.Abgleich.Ebay.ApplicationServices;
using CYLATRO.Wawi.Abgleich.Ebay.Calls;
using CYLATRO.Wawi.Abgleich.Ebay.Configuration;
using CYLATRO.Wawi.Abgleich.Ebay.Models;
using CYLATRO.Wawi.Abgleich.Ebay.Models.Orders;
using CYLATRO.Wawi.Abgleich.Ebay.Models.Synchronize;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using melveFen.Classes.Ebay.UserMessages;
using melveFen.Classes.Marktplatzverwaltung.Ebay;
using melveFen.Classes.plattformen.calls.DebugSession;
using melveFen.Classes.plattformen.calls.ebay.CompleteSale;
using melveFen.Classes.plattformen.calls.ebay.MemberMessage;
using melveFen.Classes.plattformen.calls.ebay.Negotiation;
using melveFen.Classes.plattformen.calls.ebay.OrderImport;
using melveFen.Classes.plattformen.calls.ebay.UserMessages;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;
using melveFen.Properties;
using melveFen.Classes.plattformen.calls.ebay.Feedback;
using melveFen.Classes.Ebay;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ebay.Repositories;
using StoredProcedures = prireTec.classes.solsaTec.StoredProcedures;

namespace melveFen.Classes.plattformen.calls.ebay.Synchronize
{
    /// <summary>
    /// Holds the account, the progress and log sink, the options and the debug session passed to
    /// the constructor, plus the API options and services built from them; Execute runs the pass
    /// and the private methods are its steps.
    /// </summary>
    internal class CallEbaySynchronize
    {
        #region Properties

        private cylatroEbay_user EbayUser { get; }
        private IGesamtprogress Gesamtprogress { get; }
        private IPlattformAbgleichOptionen PlattformAbgleichOptionen { get; }
        private ICallDebugSession CallDebugSession { get; }
        /// <summary>
        /// The request that Execute sends first through an ApiCallExecutor; its response drives the
        /// rest of the pass.
        /// </summary>
        private EbaySynchronize EbaySynchronize { get; }
        /// <summary>
        /// Starts with the globally configured base path; SetCallEaUrls may overwrite BasePath with
        /// the server URL from the synchronize response, so calls created after that point read the
        /// new path.
        /// </summary>
        private ApiOptions ApiOptions { get; }

        #endregion Properties

        #region Fields

        /// <summary>
        /// Built in the constructor and used only when the global negotiation feature flag is on.
        /// </summary>
        private readonly CallEbayNegotiationService _callEbayNegotiationService;
        private readonly EbayItemReviseErrorService _callEbayItemReviseErrorCleaningService;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Reads the logged-in user's language ISO code through BenutzerManager.Current, so a user
        /// must be signed in when this object is constructed.
        /// </summary>
        public CallEbaySynchronize(cylatroEbay_user ebayUser, IGesamtprogress gesamtprogress, IPlattformAbgleichOptionen plattformAbgleichOptionen, ICallDebugSession callDebugSession)
        {
            EbayUser = ebayUser;
            Gesamtprogress = gesamtprogress;
            PlattformAbgleichOptionen = plattformAbgleichOptionen;
            CallDebugSession = callDebugSession;
            // The second argument is true only when a modification-time lower bound is set, which
            // is the same condition that later gates the order request step in Execute.
            var synchronizeOptions =
                new SynchronizeOptions(PlattformAbgleichOptionen.LoadStoreCategories, PlattformAbgleichOptionen.ModificationTimeFrom.HasValue);
            ApiOptions = new ApiOptions(GlobalOptions.EazyauctionApiEbayBasepath);
            EbaySynchronize = new EbaySynchronize(EbayUser, synchronizeOptions, ApiOptions, BenutzerManager.Current.AngemeldeterBenutzer.Sprache.cISO);
            _callEbayNegotiationService = new CallEbayNegotiationService(EbayUser, ApiOptions, Gesamtprogress);
            _callEbayItemReviseErrorCleaningService = new EbayItemReviseErrorService();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Steps run strictly in sequence on the calling thread; calls passed to
        /// Gesamtprogress.enqueue are queued rather than run here.
        /// </summary>
        public void Execute()
        {
            Gesamtprogress.LogManager.WriteLog(EbayUser.cName, string.Format(LogMessages.StartAbgleich, EbayUser.cName), LogEntry.Type.Success, Color.FromArgb(255, 139, 195, 74));

            Gesamtprogress.LogManager.WriteLog(EbayUser.cName, LogMessages.RequestOrders);

            var synchronizeApi = new ApiCallExecutor<EbaySynchronizeResponse>(EbaySynchronize, Gesamtprogress.LogManager);
            var response = ExecutetWithStopwatch(synchronizeApi.Execute, nameof(ApiCallExecutor<EbaySynchronizeResponse>));

            // With no response nothing else runs, not even UpdateSynchronizeDate, so the stored
            // last-sync time stays unchanged.
            if (response == null)
            {
                Gesamtprogress.LogManager.WriteLog(EbayUser.cName, LogMessages.KeineAntwort, LogEntry.Type.Error, null, true);
                return;
            }

            // Runs before any other call is built so that every later step uses the server URL
            // returned by the synchronize response.
            SetCallEaUrls(response.Settings.EAServer);

            // 5. Bestellungen importieren
            if (PlattformAbgleichOptionen.ModificationTimeFrom != null)
            {
                // Runs only when a modification-time lower bound is set, and receives the SyncId
                // of this pass.
                var callAbrufenBestellungen = new CallEbayRequestOrders(EbayUser, Gesamtprogress, PlattformAbgleichOptionen, ApiOptions, response.SyncId);
                ExecutetWithStopwatch(callAbrufenBestellungen.Execute, "RequestOrders");
            }

            // 6. Artikel ändern mit beschreibung und bildern
            if (PlattformAbgleichOptionen.BilderUndBeschreibungenAktualisieren
                || (PlattformAbgleichOptionen.InitiatedByWorker
                    && cylatroHintergrunddienst.FreshInstance.nUpdateBilderBeschreibung > 0))
            {
                // Runs when the option is set directly, or when the pass was started by the
                // background worker and its freshly read setting is greater than zero.
                ExecutetWithStopwatch(ChangedjallaZaChecker.UpdateWithLastEditjallaZa, "ArtikelChecker");
            }

            // Downloads site metadata only for sites whose stored version is older than the one in
            // the response.
            ExecutetWithStopwatch(() => UpdateMetaData(response.MetaDataVersionList), nameof(UpdateMetaData));

            // Profile
            if (PlattformAbgleichOptionen.ImportShippingProfiles)
            {
                // The lambda returns the new object, so the generic overload is chosen and the
                // result is discarded; all the work happens inside the constructor.
                ExecutetWithStopwatch(() => new EbaySellerProfilesUpdate(), nameof(EbaySellerProfilesUpdate));
            }

            if (PlattformAbgleichOptionen.UpdateShippingRules)
            {
                ExecutetWithStopwatch(() => new EbayShippingDiscountProfilesUpdate(), nameof(EbayShippingDiscountProfilesUpdate));
            }

            ExecutetWithStopwatch(pruefeItemLaufzeiten, "PrüfeItemLaufzeiten");

            //10. Angebote auf Bestandsänderungen prüfen
            //die Einstellung kann über die GUI verändert werden
            if (EbayUser.nLagerbestaendeAendern == 1)
            {
                // Stock changes are checked only when the account flag equals exactly 1.
                ExecutetWithStopwatch(pruefeBestandsaenderungen, "PruefeBestandsaenderungen");
            }

            //13. Angebote erzeugen
            ExecutetWithStopwatch(pruefeZuErzeugendeAngebote, "PruefeZuErzeugendeAngebote");

            //14. Einzustellende Angebote prüfen, dann abstoßen 
            ExecutetWithStopwatch(pruefeEinzustellendeAngebote, "PruefeEinzustellendeAngebote");

            //15. Zu ändernde Angebote prüfen, dann abstoßen
            ExecutetWithStopwatch(pruefeZuAenderndeLaufendeAngebote, "PruefeZuAenderndeLaufendeAngebote");

            //16. Einstellergebnisse abfragen
            var latestSuccessId = EbaySynchronizeRepository.GetHighestSuccessMessageId(EbayUser);
            // Both highest stored ids are compared with the newest ids in the response; for
            // example, a stored success id of 120 against 125 in the response queues the results
            // fetch.
            var latestErrorEd = EbaySynchronizeRepository.GetHighestErrorMessageId(EbayUser);

            if (response.EbayMessages.LatestAddItemSuccessId > latestSuccessId ||
                response.EbayMessages.LatestAddItemErrorId > latestErrorEd)
            {
                // Queued for later rather than run inline; it is added only when the server
                // reports a newer success or error id than the local store holds.
                Gesamtprogress.enqueue(new CallEbayHolAddItemResults(EbayUser, Gesamtprogress.oCallProgress,
                    PlattformAbgleichOptionen, CallDebugSession));
            }

            // 17. Belege
            // erst bestellungen abrufen, dann belegerstellen

            try
            {
                // An import failure is logged and the pass continues with the steps below.
                var callEbayOrderImport = new CallEbayOrderImport(EbayUser, Gesamtprogress, PlattformAbgleichOptionen, CallDebugSession, ApiOptions, response.SyncId);
                ExecutetWithStopwatch(callEbayOrderImport.Execute, nameof(CallEbayOrderImport));
            }
            catch (Exception ex)
            {
                Gesamtprogress.LogManager.WriteLog(EbayUser.cName, string.Format(LogMessages.BestellimportFehlgeschlagen, ex.Message), LogEntry.Type.Error, null, true);
            }

            // Not wrapped in a catch, so an exception here ends Execute before messages, feedback
            // and the sync date.
            ExecutetWithStopwatch(() => _callEbayItemReviseErrorCleaningService.RemoveOutdatedErrors(), "EbayItemReviseErrorCleaningService-RemoveOutdatedErrors");

            if (GlobalOptions.EazyauctionEbayNegotiationFeatureEnabled)
            {
                try
                {
                    // A non-empty debug item-id setting is handed to the negotiation service
                    // before it synchronizes; an empty one leaves the service as it was built.
                    if (!string.IsNullOrEmpty(GlobalOptions.EazyauctionEbayNegotiationFeatureDebuggingItemIds))
                    {
                        _callEbayNegotiationService.SendItemIds = GlobalOptions.EazyauctionEbayNegotiationFeatureDebuggingItemIds; //debugging stuff
                    }
                    // Receives the whole synchronize response; any failure is logged and does not
                    // stop the pass.
                    ExecutetWithStopwatch(() => _callEbayNegotiationService.Synchronize(response), "eBayNegotiationService-Synchronize");
                }
                catch (Exception exception)
                {
                    var message = string.Format(LogMessages.NegotiationAbgleichFehlgeschlagen, exception.Message);
                    Gesamtprogress.LogManager.WriteLog(EbayUser.cName, message, LogEntry.Type.Error, null, true);
                }
            }

            // The message and feedback senders have no local catch, so an exception from either
            // ends Execute.
            var memberMessageSender = new MemberMessageSender(CallDebugSession, PlattformAbgleichOptionen);
            ExecutetWithStopwatch(() => memberMessageSender.SendMessagesForUser(EbayUser), nameof(MemberMessageSender));

            var feedbackSender = new FeedbackSender(CallDebugSession, PlattformAbgleichOptionen);
            ExecutetWithStopwatch(() => feedbackSender.SendFeedbackForUser(EbayUser), nameof(FeedbackSender));

            Gesamtprogress.LogManager.WriteLog(EbayUser.cName, "Daten werden verarbeitet. Bitte beachten Sie, dass dieser Vorgang ggf. einige Zeit in Anspruch nehmen kann.", LogEntry.Type.Success);
            
            // Acknowledges the highest message id already stored for this user before new messages
            // are fetched.
            ExecutetWithStopwatch(AckHighestUserMessageQueueId, "HighestUserMessageQueueId");

            // One creator collects grouped entries across every batch; they are written once,
            // after the loop ends.
            var groupedLogEntryCreator = new GroupedLogEntryCreator();
            // Starts at 1 so the loop body runs at least once.
            var messageCount = 1;

            // Each pass fetches a batch, forwards it to the handlers and acknowledges the id they
            // return. The loop repeats only while a batch holds 1000 or more messages; for
            // example, batches of 1000, 1000 and 340 give three fetches. Any exception ends it.
            while (messageCount != 0)
            {
                var callEbayGetUserMsg = new CallEbayGetUserMsg(EbayUser, CallDebugSession, PlattformAbgleichOptionen);
                try
                {
                    ExecutetWithStopwatch(callEbayGetUserMsg.Execute, "eBayGetUserMsg");

                    messageCount = callEbayGetUserMsg.MessageCount;

                    var errorMessage = callEbayGetUserMsg.ErrorMessage;
                    // An error is logged only when the fetch returned no messages and reported an
                    // error text; the handlers and the acknowledgement still run afterwards.
                    if (messageCount == 0 && errorMessage != null)
                    {
                        Gesamtprogress.LogManager.WriteLog(EbayUser.cName, errorMessage, LogEntry.Type.Error);
                    }

                    var messageHandlerForwarder = new MessageHandlerForwarder(EbayUser, groupedLogEntryCreator);
                    // The id returned here is the one acknowledged next, so handling must finish
                    // before the acknowledgement.
                    var messageId = messageHandlerForwarder.HandleMessages();

                     ExecutetWithStopwatch(() => AckUserMessageQueueId(messageId), nameof(AckUserMessageQueueId));
               }
                catch (Exception exception)
                {
                    Gesamtprogress.LogManager.WriteLog(EbayUser.cName, "Datenverarbeitung fehlgeschlagen: " + exception.Message, LogEntry.Type.Error);
                    break;
                }

                // Waits one second after every successful batch, including the last one before the
                // loop exits.
                Thread.Sleep(1000);

                if (messageCount < 1000) { break; }
            }// until no messages left

            // Writes the grouped entries gathered over all batches under the account name.
            groupedLogEntryCreator.WriteLogMessages(Gesamtprogress.LogManager, EbayUser.cName);

            //16a. Ebay Bestellung im Wawi erstellen (Sofort)
            if (PlattformAbgleichOptionen.CreateOrdersForPurchases
                || (PlattformAbgleichOptionen.InitiatedByWorker
                    && cylatroHintergrunddienst.FreshInstance.EbayAuftragSofortErstellen))
            {
                // Runs when the option is set directly, or when the background worker started the
                // pass and its setting to create orders immediately is on.
                Gesamtprogress.LogManager.WriteLog(EbayUser.cName, LogMessages.ErstelleAuftraege);
                var checkoutList = new cylatroEbay_checkoutList();
                // Loads only checkouts whose nStatus is 0.
                ExecutetWithStopwatch(
                    () => checkoutList.fillListFromDB("SELECT ebay_checkout.* FROM dbo.ebay_checkout WHERE ebay_checkout.nStatus = 0"),
                    "FillEbayCheckOutList"
                );

                // Each checkout is handled on its own, so one failure is logged and the loop goes
                // on with the next.
                foreach (var checkout in checkoutList)
                {
                    try
                    {
                        ExecutetWithStopwatch(
                            () => EbayAuftragErstellenTools.ErstelleBestellung(checkout, out var _),
                            $"Erstell Bestellung {checkout.kEbayCheckout}"
                        );
                    }
                    catch (Exception exception)
                    {
                        // The log names the item id of the first checkout position, or an empty
                        // string when the checkout has no positions.
                        var position = checkout.EbayCheckoutPositions.FirstOrDefault();
                        var itemId = string.Empty;

                        if (position != null)
                        {
                            itemId = position.ItemID;
                        }

                        // The failure is written with the Error entry type.
                        Gesamtprogress.LogManager.WriteLog(
                            EbayUser.cName,
                            string.Format(LogMessages.ErstelleAuftrageFehler, exception.Message, itemId),
                            LogEntry.Type.Error
                        );
                    }
                }
            }

            // Complete sale and its result fetch both use the SyncId of this pass; the result
            // fetch logs its own failures.
            var completeSaleApi = new CallEbayCompleteSale(EbayUser, Gesamtprogress, PlattformAbgleichOptionen, ApiOptions, response.SyncId);
            ExecutetWithStopwatch(() => completeSaleApi.Execute(), "EbayCompleteSale");

            ExecutetWithStopwatch(() => GetCompleteSaleResults(response.SyncId), nameof(GetCompleteSaleResults));

            // Last step, reached only when no uncaught exception occurred earlier; it stamps the
            // account with the local time and saves it.
            ExecutetWithStopwatch(UpdateSynchronizeDate, nameof(UpdateSynchronizeDate));
        }

        /// <summary>
        /// Builds a new acknowledgement call for each id and runs it immediately.
        /// </summary>
        private void AckUserMessageQueueId(long id)
        {
            new CallEbayAckUserMsg(id, EbayUser, CallDebugSession, PlattformAbgleichOptionen).Execute();
        }

        private void AckHighestUserMessageQueueId()
        {
            var parameter = new pelriTix("userId", EbayUser.kEbayuser);
            var query = "SELECT MAX(ebay_usermessagequeue.kEbayDataUserOutputQueue) FROM dbo.ebay_usermessagequeue WHERE ebay_usermessagequeue.kEbayuser=@userId";
            // If the scalar does not parse as a long, for example when the user has no queued
            // rows, id stays 0 and 0 is still acknowledged.
            long.TryParse(DB.getScalar(query, parameter), out var id);
            AckUserMessageQueueId(id);
        }

        /// <summary>
        /// When the global domain option is off, the four static URLs on EbayCalls and this
        /// instance's BasePath all become the given server URL; the static ones apply to every user
        /// of EbayCalls in the process.
        /// </summary>
        private void SetCallEaUrls(string url)
        {
            if (!GlobalOptions.UseEazyauctionDomainEbay)
            {
                EbayCalls.EazyauctionUrl = url;
                EbayCalls.Ear1Url = url;
                EbayCalls.Eaw3Url = url;
                EbayCalls.EaaddmUrl = url;
                ApiOptions.BasePath = url;
            }
        }

        /// <summary>
        /// Writes only trace output; if the action throws, the end line is skipped and the
        /// exception reaches the caller unchanged.
        /// </summary>
        private void ExecutetWithStopwatch(Action action, string name)
        {
            var stopwatch = Stopwatch.StartNew();
            Trace.WriteLine($"Start {name}");
            action.Invoke();
            Trace.WriteLine($"Beende {name} nach {GetFormatedTime(stopwatch.Elapsed)}");
        }

        /// <summary>
        /// Same as the void overload, but it passes on the function's return value.
        /// </summary>
        private T ExecutetWithStopwatch<T>(Func<T> function, string name)
        {
            var stopwatch = Stopwatch.StartNew();
            Trace.WriteLine($"Start {name}");
            var result = function.Invoke();
            Trace.WriteLine($"Beende {name} nach {GetFormatedTime(stopwatch.Elapsed)}");
            return result;
        }
        
        private static string GetFormatedTime(TimeSpan timeSpan)
        {
            // Builds the minutes from Hours and Minutes only; for example, 1 h 5 min 7 s prints as
            // "65min 07sec".
            var minutes = timeSpan.Hours * 60 + timeSpan.Minutes;
            return $"{minutes:D2}min {timeSpan.Seconds:D2}sec";
        }

        /// <summary>
        /// Fetches site metadata for each site whose stored version is lower than the version the
        /// synchronize response lists for that site.
        /// </summary>
        private void UpdateMetaData(List<EbayMetaDataVersion> metaDataVersionList)
        {
            var sites = EbaySynchronizeRepository.GetSitesForMetaData();

            if (sites.Count > 0)
            {
                // The log line is written only when at least one site is to be checked.
                Gesamtprogress.LogManager.WriteLog(EbayUser.cName, LogMessages.UpdateMetaData);
            }

            foreach (var site in sites)
            {
                // Missing columns become -1, so a missing stored version is lower than any
                // non-negative version in the response.
                var siteId = site.GetInt32OrDefault("SiteID", -1);
                var version = site.GetInt32OrDefault("nVersion", -1);

                // SingleOrDefault throws if the response lists the same site id twice; a site that
                // is not listed yields null.
                var metaData = metaDataVersionList.SingleOrDefault(list => list.siteId == siteId);
                // With null metadata the lifted comparison is false and nothing is fetched; for
                // example, stored 5 and response 7 fetches, while 7 and 7 skips.
                if (metaData?.version > version)
                {
                    // Runs inline, one call per outdated site.
                    new CallEbayHol_XX_SiteMetas(EbayUser, siteId).Execute();
                }
            }
        }

        private void UpdateSynchronizeDate()
        {
            // laufzeiten aktualisieren
            EbayUser.dLetzerEbayAbgleich = DateTime.Now;
            EbayUser.Save();
        }

        /// <summary>
        /// Gathers the item ids of listings due for a runtime check and queues one check call for
        /// all of them.
        /// </summary>
        private void pruefeItemLaufzeiten()
        {
            var listActiveItems = EbaySynchronizeRepository.GetItemsForRuntimeCheck();

            if (listActiveItems.Count > 0)
            {
                var listkItemsToCheck = new List<long>();
                foreach (var item in listActiveItems)
                {
                    // A row without an ItemID adds 0 to the list.
                    listkItemsToCheck.Add(item.GetInt64OrDefault("ItemID", 0));
                }

                // The ids are sent as strings; nothing is queued when the repository returns no
                // rows.
                Gesamtprogress.enqueue(new CallEbayCheckItemEnded(EbayUser, listkItemsToCheck.ConvertAll(id => id.ToString()).ToArray(), PlattformAbgleichOptionen, CallDebugSession));
            }
        }

        private void pruefeBestandsaenderungen()
        {
            try
            {
                // A count of 1 or more means stock settings were flagged, and a stock update call
                // is queued.
                var anzahlGesetzteEinstellungen = EbaySynchronizeRepository.CheckStockChanges(EbayUser.kEbayuser);

                if (anzahlGesetzteEinstellungen >= 1)
                {
                    var callEbayAngeboteBestandsupdate = new CallEbayAngeboteBestandsupdate(EbayUser,
                        Gesamtprogress.oCallProgress, PlattformAbgleichOptionen, ApiOptions.BasePath, Gesamtprogress, CallDebugSession);

                    Gesamtprogress.enqueue(callEbayAngeboteBestandsupdate);
                }
            }
            catch (Microsoft.Data.SqlClient.SqlException sqlEx)
            {
                var logDescription =
                    string.Format(Resources.CallEbaySynchronize_Bestandsaenderung_SqlFehler_Logeintrag_Description,
                        sqlEx.Message);
                Gesamtprogress.LogManager.WriteLog(EbayUser.cName, logDescription, LogEntry.Type.Error);
                cylatroEbay_logbuch.doLog(EbayUser.kEbayuser, 0, 5,
                    Resources.CallEbaySynchronize_Bestandsaenderung_SqlFehler_Logeintrag_Titel,
                    logDescription);
            }
        }

        /// <summary>
        /// Copies eBay items for pending offers through a stored procedure, marks each successful
        /// copy as not sent, and logs the titles of the new items.
        /// </summary>
        private void pruefeZuErzeugendeAngebote()
        {
            var dbList = EbaySynchronizeRepository.GetOrdersToGenerate(EbayUser.kEbayuser);

            var list = new List<int>();

            foreach (var item in dbList)
            {
                // The item key, the article key and the current user's tax zone key must all be
                // positive, or the row is skipped.
                if (item.kItem > 0 && item.kArtikel > 0 && BenutzerManager.Current.AngemeldeterBenutzer.Steuerzone.kSteuerzone > 0)
                {
                    // Starts at 0 and is filled by the procedure through ref; only a positive key
                    // counts as a created copy.
                    var newItemKey = new int?(0);
                    StoredProcedures.spCopyEbayItem(item.kItem, item.kArtikel,
                        BenutzerManager.Current.AngemeldeterBenutzer.Steuerzone.kSteuerzone, 0, ref newItemKey);

                    if (newItemKey.GetValueOrDefault(0) > 0)
                    {
                        list.Add(newItemKey.GetValueOrDefault(0));
                        EbaySynchronizeRepository.UpdateItemStatusToNotSent(item, newItemKey.GetValueOrDefault(0));
                    }
                }
            }

            if (list.Count > 0)
            {
                var itemList = new cylatroEbay_itemList();
                // The IN list is built from positive integer keys only, for example "12,15,31".
                itemList.fillListFromDB($"SELECT Title FROM ebay_item WHERE kItem IN({string.Join(",", list.ConvertAll(x => x.ToString()))})");

                // Log ziehen
                cylatroEbay_logbuch.doLog(EbayUser.kEbayuser, 3, 1, "Angebote auotm. erzeugt: " + itemList.Count, string.Join(Environment.NewLine, itemList.ConvertAll(x => x.Title)));
                // The count logged is the number of titles loaded back, not the number of keys in
                // the list.
                Gesamtprogress.LogManager.WriteLog(EbayUser.cName, string.Format(LogMessages.AngeboteAutomatischErzeugt, itemList.Count));
            }
        }

        /// <summary>
        /// Order matters: quantities are updated first, old no-stock errors are cleared and their
        /// items reset, stock is checked again, Premium and Gallery Plus options are flagged, and
        /// only then is a listing call queued.
        /// </summary>
        private void pruefeEinzustellendeAngebote()
        {
            EbaySynchronizeRepository.UpdateQuantity();

            // The same text is used to find old errors and to write new ones, so changing it would
            // stop earlier rows from matching and being cleared.
            var errorMessageNoStock = "Nicht genügend Lagerbestand, um dieses Angebot einzustellen.";

            //vorhandene vorher aufgetretene Fehler wegen nicht ausreichendem Lagerbestand löschen, um die Angebote ggf. noch
            //einstellen zu können
            var itemsWithNoStockError = EbaySynchronizeRepository.GetItemsWithNoStockError(EbayUser.kEbayuser, errorMessageNoStock);
            foreach (var item in itemsWithNoStockError)
            {
                cylatroEbay_item_adderror.DeleteInDbByKitem(item.kItem);
                // Reset items are back in the not-released status, so the stock and option checks
                // below see them again.
                EbaySynchronizeRepository.UpdateItemStatus(item.kItem, 0, (int)EbayItemStatus.NichtFreigegeben);
            }

            //Lagerbestand
            var itemsWithNoStock = EbaySynchronizeRepository.GetItemsWithNoStock(EbayUser.kEbayuser);

            foreach (var item in itemsWithNoStock)
            {
                var eItemError = new cylatroEbay_item_adderror();
                eItemError.kItem = item.kItem;
                eItemError.kEbayuser = EbayUser.kEbayuser;
                eItemError.dZeitpunkt = DateTime.Now;
                eItemError.ShortMessage = errorMessageNoStock;
                eItemError.LongMessage = errorMessageNoStock;
                eItemError.insertInDB();

                // An item still out of stock gets a new error row and the error status, so it is
                // not listed in this pass.
                EbaySynchronizeRepository.UpdateItemStatus(item.kItem, 1, (int)EbayItemStatus.FehlerAufgetreten);
            }

            //Gallery und Premium
            var itemsGalleryandPremium = EbaySynchronizeRepository.GetItemsForGalleryOrPremium(EbayUser.kEbayuser, (int)EbayItemStatus.NichtFreigegeben);

            foreach (var item in itemsGalleryandPremium)
            {
                var itemadd = new cylatroEbay_item_adderror();
                itemadd.kItem = item.kItem;
                itemadd.kEbayuser = EbayUser.kEbayuser;
                itemadd.dZeitpunkt = DateTime.Now;
                itemadd.ShortMessage = "Die Optionen \"Premium\" und/oder \"Galerie Plus\" sind aktiviert, obwohl ihre Nutzung unter Admin/Globale Einstellungen/Marktplätze deaktiviert worden ist.";
                itemadd.LongMessage = "Die Optionen \"Premium\" und/oder \"Galerie Plus\" sind aktiviert, obwohl ihre Nutzung unter Admin/Globale Einstellungen/Marktplätze deaktiviert worden ist.";
                itemadd.insertInDB();

                EbaySynchronizeRepository.UpdateItemStatus(item.kItem, 1, (int)EbayItemStatus.FehlerAufgetreten);
            }

            // The listing call is queued only when the repository reports a runtime change for
            // this account.
            if (EbaySynchronizeRepository.ItemRuntimeChanged(EbayUser.kEbayuser))
            {
                Gesamtprogress.enqueue(new CallEbayAngeboteEinstellen(
                    EbayUser, Gesamtprogress.oCallProgress, PlattformAbgleichOptionen,
                    ApiOptions.BasePath, CallDebugSession));
            }
        }

        /// <summary>
        /// Same option check as for new listings, but for running listings; errors go to the revise
        /// error table and the item gets the failed status.
        /// </summary>
        private void pruefeZuAenderndeLaufendeAngebote()
        {
            var itemsGalleryandPremium = EbaySynchronizeRepository.GetItemsForGalleryOrPremium(EbayUser.kEbayuser, (int)EbayItemStatus.Angeboten);

            foreach (var item in itemsGalleryandPremium)
            {
                var itemAddOnError = new cylatroEbay_item_reviseerror();
                itemAddOnError.kItem = item.kItem;
                itemAddOnError.kEbayuser = EbayUser.kEbayuser;
                itemAddOnError.dZeitpunkt = DateTime.Now;
                itemAddOnError.ShortMessage = "Die Optionen \"Premium\" und/oder \"Galerie Plus\" sind aktiviert, obwohl ihre Nutzung unter Admin/Globale Einstellungen/Marktplätze deaktiviert worden ist.";
                itemAddOnError.LongMessage = "Die Optionen \"Premium\" und/oder \"Galerie Plus\" sind aktiviert, obwohl ihre Nutzung unter Admin/Globale Einstellungen/Marktplätze deaktiviert worden ist.";
                itemAddOnError.insertInDB();

                EbaySynchronizeRepository.UpdateItemStatus(item.kItem, 1, (int)EbayItemStatus.Fehlgeschlagen);
            }

            // A revise call is queued only when the repository reports pending changes for this
            // account.
            if (EbaySynchronizeRepository.CheckPendingOrderChanges(EbayUser.kEbayuser))
            {
                Gesamtprogress.enqueue(new CallEbayAngeboteAendern(EbayUser, Gesamtprogress.oCallProgress,
                    PlattformAbgleichOptionen, ApiOptions.BasePath, CallDebugSession));
            }
        }

        /// <summary>
        /// Failures are logged and not rethrown, so UpdateSynchronizeDate still runs after this
        /// step.
        /// </summary>
        private void GetCompleteSaleResults(string syncId)
        {
            try
            {
                var completeSaleResultApi = new CallEbayCompleteSaleResult(
                    EbayUser,
                    Gesamtprogress,
                    PlattformAbgleichOptionen,
                    ApiOptions,
                    syncId
                );
                completeSaleResultApi.Execute();
            }
            catch (Exception exception)
            {
                Gesamtprogress.LogManager.WriteLog(EbayUser.cName,
                    string.Format(LogMessages.VerstandZahlungImportFehler, exception.Message), LogEntry.Type.Error,
                    null, true);
            }
        }

        #endregion Methods
    }
}
