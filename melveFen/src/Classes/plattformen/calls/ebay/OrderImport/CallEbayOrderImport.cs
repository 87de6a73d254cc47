/*
 * Imports eBay orders for one seller account into the local eBay tables, page by page. Execute
 * starts from an explicit or derived modification time and pulls each page through
 * ApiCallExecutor. For each page it preloads buyers, transactions, checkout positions and deletion
 * markers into fields that later steps read and extend. ProcessOrderList then sends cancelled
 * orders to the cancellation path and active or completed orders to buyer, transaction, checkout
 * and alien-item writes. New transactions can also end the listing when stock runs out, and
 * inserted order ids are logged once the run finishes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using CYLATRO.Entities.dbo.Table;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Abgleich.Ebay;
using CYLATRO.Wawi.Abgleich.Ebay.Calls;
using CYLATRO.Wawi.Abgleich.Ebay.Models;
using CYLATRO.Wawi.Abgleich.Ebay.Models.Orders;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Domain.Services.Order;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter;

using CYLATRO.Database;

using melveFen.Classes.plattformen.calls.DebugSession;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;

using prireTec;
using prireTec.classes.virtualDBClasses;

using cylatroDB = prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay.OrderImport;

internal class CallEbayOrderImport
{
    /// <summary>
    /// Resolved once in the constructor and used for the cleanup, checkout-position and
    /// deletion-marker reads and writes.
    /// </summary>
    private readonly IEbayOrderService _orderService;
    private cylatroDB.cylatroEbay_user EbayUser { get; }
    private IGesamtprogress Gesamtprogress { get; }
    private IPlattformAbgleichOptionen PlattformAbgleichOptionen { get; }
    private ICallDebugSession CallDebugSession { get; }
    private ApiOptions ApiOptions { get; }
    private string SyncId { get; }
    /// <summary>
    /// Set after the first page so the progress total is raised only once per run, from the first
    /// response's Total.
    /// </summary>
    private bool totalOrdersSet { get; set; }
    /// <summary>
    /// Raised once for each newly inserted transaction.
    /// </summary>
    private int ordersInserted { get; set; }
    /// <summary>
    /// Reloaded for every page from that page's (ItemID, TransactionID) pairs, then extended with
    /// new inserts so later positions on the same page find them.
    /// </summary>
    private List<cylatroDB.cylatroEbay_transaction> transactionList { get; set; }
    /// <summary>
    /// Deletion markers for the current page's positions, checked before a transaction is created
    /// or updated.
    /// </summary>
    private List<EbayTransactionDeletedEntity> transactionDeletedList { get; set; }
    /// <summary>
    /// Checkout positions for the current page. CheckoutExistsInDatabase searches this list, and
    /// new positions are appended to it.
    /// </summary>
    private List<EbayCheckoutposEntity> checkoutPositionList { get; set; }
    /// <summary>
    /// Buyers for the current page, matched by EIAS token. Newly inserted buyers are appended to
    /// it.
    /// </summary>
    private cylatroDB.cylatroEbay_buyerList buyerList { get; set; }
    /// <summary>
    /// Holds an order id once per newly inserted position, so an order with two new positions
    /// appears twice in the final log text.
    /// </summary>
    private List<string> _importedOrderIdList { get; }

    /// <summary>
    /// Stores the run context. The order service is resolved from the dependency resolver rather
    /// than passed in.
    /// </summary>
    public CallEbayOrderImport(
        cylatroDB.cylatroEbay_user ebayUser,
        IGesamtprogress gesamtprogress,
        IPlattformAbgleichOptionen plattformAbgleichOptionen,
        ICallDebugSession callDebugSession,
        ApiOptions apiOptions,
        string syncId)
    {
        this.EbayUser = ebayUser;
        this.Gesamtprogress = gesamtprogress;
        this.PlattformAbgleichOptionen = plattformAbgleichOptionen;
        this.CallDebugSession = callDebugSession;
        this.ApiOptions = apiOptions;
        this.SyncId = syncId;
        this._importedOrderIdList = new List<string>();

        this._orderService = this.GetDependencyResolver().GetInstance<IEbayOrderService>();
    }

    public void Execute()
    {
        var dauer = System.Diagnostics.Stopwatch.StartNew();
        // Runs before the import, so deletion markers older than a year are gone before this run's
        // markers are loaded.
        this._orderService.CleanTransactionDeletedOlderThanOneYear();

        // An explicit ModificationTimeFrom in the options wins. Otherwise the start is derived
        // from data already stored for this seller.
        var modificationTimeFrom = this.PlattformAbgleichOptionen.ModificationTimeFrom ?? this.GetLatestModificationTime();

        var call = new EbayOrderList(
            this.EbayUser,
            this.ApiOptions,
            Helper.DateTimeToUnixTimestamp(modificationTimeFrom),
            this.SyncId);

        EbayOrdersListResponse? response;

        do
        {
            // A null response ends Execute at once, so the completion log lines below are not
            // written.
            response = new ApiCallExecutor<EbayOrdersListResponse>(call, this.Gesamtprogress.LogManager).Execute();

            if (response is null)
            {
                return;
            }

            this.SetTotalOrdersForProgress(response.Total);

            // Buyers are loaded in one query per page, keyed by the page's EIAS tokens, so
            // ProcessOrderList can match them without further reads.
            this.buyerList = this.LoadBuyersFromDatabase(response.OrderList.Select(orderList => orderList.Buyer.EiasToken).ToList());

            // Flattens all positions of all orders on the page, so the three lookups below can
            // each run as one batched read.
            var orderPositionList = response.OrderList
                .Select(orderList => orderList.OrderPositionList)
                .SelectMany(opl => opl.ToArray())
                .ToList();

            this.checkoutPositionList = this._orderService.GetCheckoutposEntities(orderPositionList.Select(item => (item.EbayItemID, item.EbayTransactionID)).ToList());

            this.transactionList = this.LoadTransactionsFromDatabase(orderPositionList.Select(item => (item.EbayItemID, item.EbayTransactionID)).ToList());

            this.transactionDeletedList = this._orderService.GetTransactionDeletedEntities(orderPositionList.Select(item => (item.EbayItemID, item.EbayTransactionID)).ToList());

            // Must run after the four caches above are filled, because every branch of processing
            // reads them.
            this.ProcessOrderList(response.OrderList);

            // Without a Next block there is no follow-up request to build, so the loop ends even
            // if the offset arithmetic would allow another page.
            if (response.Next is null)
            {
                break;
            }

            // The next request carries the modification time, offset and limit given by the API,
            // not values computed here.
            call = new EbayOrderList(
                this.EbayUser,
                this.ApiOptions,
                Helper.DateTimeToUnixTimestamp(response.Next.ModificationTime),
                this.SyncId,
                response.Next.Offset,
                response.Next.Limit);

        } while (response.Offset + response.Limit <= response.Total);

        // Minutes are the truncated total minutes. Seconds and milliseconds are the remainder
        // parts of the elapsed time.
        string logMessage = string.Format(LogMessages.BestellimportAbgeschlossen, this.EbayUser.cName, (int)dauer.Elapsed.TotalMinutes, dauer.Elapsed.Seconds, dauer.Elapsed.Milliseconds);

        this.Gesamtprogress.LogManager.WriteLog(this.EbayUser.cName, logMessage, LogEntry.Type.Success);

        if (this._importedOrderIdList.Count > 0)
        {
            // Only written when at least one transaction was newly inserted. The details list the
            // ids comma-separated, duplicates included.
            cylatroDB.cylatroEbay_logbuch.doLog(this.EbayUser.kEbayuser, 4, 1, "Bestellungen eingelesen", $"{this._importedOrderIdList.Count} Bestellungen eingelesen: {string.Join(",", this._importedOrderIdList)}");
        }
    }

    private void SetTotalOrdersForProgress(int totalOrders)
    {
        if (!this.totalOrdersSet)
        {
            // Adds to the existing total rather than replacing it, so other work tracked by the
            // same progress keeps its share.
            this.Gesamtprogress.setCallsGesamt(this.Gesamtprogress.getCallsGesamt() + totalOrders);
            this.totalOrdersSet = true;
        }
    }

    private void ProcessOrderList(List<OrderModel> orderList)
    {
        // Progress advances once per order, whatever its status, matching the Total added on the
        // first page.
        foreach (var order in orderList)
        {
            this.Gesamtprogress.setNextCall();

            // Cancelled orders go to the cancellation path. Active and Completed orders fall
            // through to the import below. Any other status is skipped.
            switch (order.OrderStatus.OrderStatus)
            {
                case "Cancelled":
                    this.CancelTransactionsForPositions(order.OrderPositionList);
                    continue;
                case "Active" or "Completed":
                    break;
                default:
                    continue;
            }

            // A buyer missing from the page cache becomes an empty entity whose key is 0, which
            // leads to an insert below.
            var buyerEntry = this.buyerList.Find(b => b.EIASToken == order.Buyer.EiasToken) ?? new cylatroDB.cylatroEbay_buyer();
            // Rebuilds the buyer from the order. For a known buyer the stored row is loaded first
            // and its address fields are overwritten.
            buyerEntry = this.CreateOrUpdateBuyer(order, this.BuyerExists(buyerEntry) ? buyerEntry.kBuyer : 0);

            if (this.BuyerExists(buyerEntry))
            {
                this.UpdateEbayBuyerInDatabase(buyerEntry);
            }
            else
            {
                var buyerInsertResult = this.InsertEbayBuyerInDatabase(buyerEntry);
                // The new buyer is added to the cache before the result is checked, so a later
                // order from the same token on this page can find it.
                this.buyerList.Add(buyerEntry);

                if (buyerInsertResult <= 0)
                {
                    _ = cylatroDB.cylatroEbay_logbuch.doLog(this.EbayUser.kEbayuser, 4, 5, "Käufer konnte nicht angelegt werden: " + order.EbayOrderId, "");
                    this.Gesamtprogress.LogManager.WriteLog(EbayUser.cName, LogMessages.BestellimportBuyerError, LogEntry.Type.Error);
                    // Leaves ProcessOrderList, so the remaining orders of this page are not
                    // processed. Execute still goes on to the next page.
                    return;
                }
            }

            // Runs only after the buyer has a key, which each transaction and checkout row refers
            // to.
            this.CreateOrUpdateTransactionsFromOrder(order, buyerEntry.kBuyer);
        }
    }

    private void CancelTransactionsForPositions(List<OrderPositionModel> orderPositionList)
    {
        foreach (var order in orderPositionList)
        {
            // A position with no cached transaction gets an empty entity with key 0, and status 8
            // is still written for it.
            var transaction = this.transactionList.Find(t => t.ItemId == order.EbayItemID && t.TransactionId == order.EbayTransactionID) ?? new cylatroDB.cylatroEbay_transaction();
            transaction.Status = 8;
            this.UpdateEbayTransactionInDatabase(transaction);

            // The sales order is only touched when the transaction exists and is linked to one
            // (kBestellung not 0).
            if (this.TransactionExists(transaction) && transaction.kBestellung != 0)
            {
                var auftrag = new cylatroDB.Verkauf.cylatroAuftrag(transaction.kBestellung);

                if (!auftrag.ExistsInDB())
                {
                    continue;
                }

                // An order that already has invoices is not cancelled. The message is logged and
                // the loop moves to the next position.
                if (auftrag.Rechnungen.Count > 0)
                {
                    cylatroDB.cylatroEbay_logbuch.doLog(this.EbayUser.kEbayuser, 4, 2, "Storno kann nicht durchgeführt werden!", string.Format(LogMessages.StornoimportBrauchtRechnungskorrektur, auftrag.cAuftragsNr));
                    this.Gesamtprogress.LogManager.WriteLog(EbayUser.cName, string.Format(LogMessages.StornoimportBrauchtRechnungskorrektur, auftrag.cAuftragsNr), LogEntry.Type.Success);
                    continue;
                }

                // Only orders with no dispatched shipment are cancelled, with reason Sonstiges, no
                // exceptions or settings, and an import label as text.
                if (!this.TransactionShipped(transaction.ItemID, transaction.TransactionID))
                {
                    var stornoParam = new AuftragStornoParameter(
                        new CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey(auftrag.kAuftrag),
                        CYLATRO.Data.Contracts.Keys.AuftragStornogrundKey.Sonstiges,
                        AuftragStornoAusnahmen.Keine,
                        AuftragStornoEinstellungen.Keine,
                        "eBay Auftragsimport");

                    var verkaufAuftragActionService = new CYLATRO.Infrastructure.Ioc.InstanceResolver().GetInstance<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.IVerkaufAuftragActionService>();
                    var result = verkaufAuftragActionService.Stornieren(stornoParam, null);

                    // Wenn alles ok ist benachrichtige alle Empfänger das der Auftrag storniert worden ist.
                    if (result.AlleAuftraegeStorniert)
                    {
                        // Sends an update notification with code 5 for the order, only when the
                        // cancel result reports every order as cancelled.
                        _ = cyteVo.cyteVo.NotifyReceiver(new DispatchableAuftrag(auftrag.kAuftrag), 5,
                            cyteVo.NotifyArguments.Update);
                    }
                }
            }
        }
    }

    private bool TransactionShipped(string itemId, string transactionId)
    {
        // Counts shipments with a dispatch date, reached through the transaction's order and its
        // delivery notes, for one item and transaction pair.
        const string query = @"SELECT COUNT(tVersand.kVersand) FROM ebay_transaction
JOIN tLieferschein ON tLieferschein.kBestellung = ebay_transaction.kBestellung
JOIN tVersand ON tVersand.kLieferschein = tLieferschein.kLieferschein
WHERE ebay_transaction.kBestellung > 0
AND tVersand.dVersendet IS NOT NULL
AND ebay_transaction.ItemID = @ItemId
AND ebay_transaction.TransactionID = @TransactionId";

        var param = new pelriTix[]
        {
            new("TransactionId", transactionId),
            new("ItemId", itemId)
        };

        var resultAmount = DB.getScalar(query, param);

        // Any count above zero means shipped. int.Parse throws if the scalar is not a number.
        return int.Parse(resultAmount) > 0;
    }

    private void CreateOrUpdateTransactionsFromOrder(OrderModel order, int buyerId)
    {
        // One checkout is shared by all positions of the order, so at most one checkout row is
        // created per order here.
        cylatroDB.cylatroEbay_checkout checkout = new();

        foreach (var orderPosition in order.OrderPositionList)
        {
            var inserted = false;
            var transactionDeletedEntity = this.transactionDeletedList.Find(t => t.ItemID == orderPosition.EbayItemID && t.TransactionID == orderPosition.EbayTransactionID);

            // is canceled and is completed but marked for deletion, remove marking for import success and continue processing order
            if (transactionDeletedEntity?.Checkout is false && this.IsCheckoutCompleted(order.OrderStatus))
            {
                this._orderService.DeleteTransactionDeleted(transactionDeletedEntity.ItemID, transactionDeletedEntity.TransactionID);
            }
            // is canceled but was not completed and marked for deletion, do nothing
            else if (transactionDeletedEntity is not null)
            {
                continue;
            }

            var transaction = this.transactionList.Find(t => t.ItemId == orderPosition.EbayItemID && t.TransactionId == orderPosition.EbayTransactionID) ?? new cylatroDB.cylatroEbay_transaction();

            if (this.TransactionExists(transaction))
            {
                // The existing key is passed, so the row is loaded first and then overwritten, and
                // the update keeps the stored status.
                transaction = this.CreateOrUpdateEbayTransactionWithBuyer(order, orderPosition, buyerId, transaction.kTransaction);
                this.UpdateEbayTransactionInDatabase(transaction);
            }
            else
            {
                transaction = this.CreateOrUpdateEbayTransactionWithBuyer(order, orderPosition, buyerId);
                // The stored procedure returns the new key, which is written back so the cache
                // entry, alien marking and checkout steps below refer to the stored row.
                transaction.kTransaction = this.InsertEbayTransactionInDatabase(transaction);

                // Stock is checked only after a new insert, so updates of known transactions never
                // end a listing.
                this.EndOfferIfNoStockIsLeft(transaction);

                this.transactionList.Add(transaction);
                this.ordersInserted++;
                inserted = true;
            }

            if (this.IsCheckoutCompleted(order.OrderStatus))
            {
                // Creates the checkout only if none has been made for this order yet and this
                // position has no checkout position in the page cache.
                if (!this.CheckoutExists(checkout) && !this.CheckoutExistsInDatabase(orderPosition.EbayItemID, orderPosition.EbayTransactionID))
                {
                    checkout = this.CreateEbayCheckout(order, int.Parse(orderPosition.EbaySiteID), buyerId, EbayUser.kEbayuser);
                    this.InsertEbayCheckoutInDatabase(checkout);
                }

                var checkoutPosition = this.checkoutPositionList.Find(c => c.ItemID == orderPosition.EbayItemID && c.TransactionID == orderPosition.EbayTransactionID) ?? new EbayCheckoutposEntity();

                if (!this.CheckoutPositionExists(checkoutPosition))
                {
                    // Links the position to the order's shared checkout by its key. Quantity,
                    // price and article stay at zero.
                    checkoutPosition = this.CreateCheckoutPosition(orderPosition, checkout.kEbayCheckout);
                    this._orderService.CreateOrUpdateCheckoutpos(checkoutPosition);
                    this.checkoutPositionList.Add(checkoutPosition);
                }
            }

            // Items not listed in the local eBay item table are recorded as alien items, and the
            // transaction is flagged with kAlien 1 and saved again.
            if (!this.EbayItemExists(orderPosition.EbayItemID))
            {
                var alienItem = this.LoadAlienItemFromDatabase(orderPosition.EbayItemID);

                if (this.AlienItemExists(alienItem))
                {
                    alienItem = this.CreateOrUpdateAlienItem(orderPosition, alienItem.kAlienItem);
                    this.UpdateAlienItemInDatabase(alienItem);
                }
                else
                {
                    alienItem = this.CreateOrUpdateAlienItem(orderPosition);
                    this.InsertAlienItemInDatabase(alienItem);
                }

                transaction.kAlien = 1;
                this.UpdateEbayTransactionInDatabase(transaction);
            }

            // Only newly inserted positions count toward the logged order ids.
            if (inserted)
            {
                this._importedOrderIdList.Add(order.EbayOrderId);
            }
        }
    }

    private bool EbayItemExists(string itemID)
    {
        var ebayItem = new cylatroDB.cylatroEbay_item();
        // The lookup uses ItemID. A key above 0 means the item row was found.
        ebayItem.fillByItemID(itemID);

        return ebayItem.kItem > 0;
    }

    private cylatroDB.cylatroEbay_alienitem CreateOrUpdateAlienItem(OrderPositionModel orderPosition, int alienItemId = 0)
    {
        // With an id above 0 the stored alien item is loaded first, then the fields below
        // overwrite it.
        var alienItem = new cylatroDB.cylatroEbay_alienitem();

        if (alienItemId > 0)
        {
            alienItem.fillFromDB(alienItemId);
        }

        alienItem.kEbayuser = this.EbayUser.kEbayuser;
        alienItem.UserID = this.EbayUser.Name;
        alienItem.ItemID = orderPosition.EbayItemID;
        alienItem.Title = orderPosition.Title;
        alienItem.CurrencyID = orderPosition.Price.CurrencyCode;

        // When the site id does not parse, SiteID keeps its loaded or default value instead of
        // failing.
        if (int.TryParse(orderPosition.EbaySiteID, NumberStyles.Integer, CultureInfo.CurrentCulture, out int siteId))
        {
            alienItem.SiteID = siteId;
        }

        // Converts the position's unit price to double for StartPrice.
        alienItem.StartPrice = Convert.ToDouble(orderPosition.Price.Price);

        return alienItem;
    }

    private bool CheckoutExistsInDatabase(string itemId, string transactionId)
    {
        // Searches the page's in-memory checkout positions, including those added during this run,
        // rather than querying the database.
        var existingCheckout = this.checkoutPositionList.Find(c => c.ItemID == itemId && c.TransactionID == transactionId);

        return existingCheckout != null;
    }

    private bool CheckoutPositionExists(EbayCheckoutposEntity checkoutPosition)
    {
        return checkoutPosition.EbayCheckoutPosId > 0;
    }

    private bool CheckoutExists(cylatroDB.cylatroEbay_checkout checkout)
    {
        return checkout.kEbayCheckout > 0;
    }

    private bool AlienItemExists(cylatroDB.cylatroEbay_alienitem alienItem)
    {
        return alienItem.kAlienItem > 0;
    }

    private DateTime GetLatestModificationTime()
    {
        // Fallback start time: the newest Status_LastTimeModified among transactions whose item or
        // alien item belongs to this seller.
        string savedTimestampQuery =
            """
            SELECT MAX(ebay_transaction.Status_LastTimeModified) AS latestModificationTime
                                                                    FROM dbo.ebay_transaction
                                                                        LEFT JOIN dbo.ebay_item ON ebay_item.ItemID = ebay_transaction.ItemID
                                                                        LEFT JOIN dbo.ebay_alienitem ON ebay_alienitem.ItemID = ebay_transaction.ItemID
                                                                    WHERE 
                                                                        ebay_item.kEbayuser = @kEbayUser OR ebay_alienitem.kEbayuser = @kEbayUser;
            """;

        string lastTimeModified = DB.getScalar(savedTimestampQuery, new pelriTix("kEbayUser", this.EbayUser.kEbayuser));

        // Preferred start time: the newest stored Unix timestamp among this seller's transactions.
        const string receivedTimestampQuery =
            """
            SELECT MAX(ebay_transaction.nZuletztAktualisiert) as latestModificationTimestamp
                                                                    FROM dbo.ebay_transaction
                                                                    WHERE 
                                                                        ebay_transaction.kEbayuser = @kEbayUser;
            """;

        string receivedString = DB.getScalar(receivedTimestampQuery, new pelriTix("kEbayUser", this.EbayUser.kEbayuser));

        // Holds two minutes (0 h, 2 min, 0 s), which are subtracted from any stored time so the
        // request overlaps the last import slightly.
        TimeSpan oneDay = new(0, 2, 0);
        var modifiedTimestampFromApi = DateTime.Now.Subtract(new TimeSpan(89, 23, 59,
            57)); // FYI: The API only allows querying the last 90 days from `ToDate`, so only go back 90 days (actually less, but wth ... who cares)


        // A non-empty Unix timestamp takes priority over the saved modification time.
        if (receivedString != string.Empty)
        {
            var tryGetReceivedTime = int.TryParse(receivedString, out int receivedTimestamp);
            // Zero, which is also what a failed parse yields, falls back to just under 90 days
            // before now.
            if (receivedTimestamp == 0)
            {
                return modifiedTimestampFromApi;
            }

            if (!tryGetReceivedTime)
            {
                return modifiedTimestampFromApi;
            }

            // For example, a stored timestamp at 12:00:00 gives a start time of 11:58:00.
            return Helper.UnixTimestampToDateTime(receivedTimestamp).Subtract(oneDay);
        }

        // With no Unix timestamp, the saved date minus two minutes is used, or the 90-day fallback
        // when nothing is stored.
        return lastTimeModified != string.Empty ? DateTime.Parse(lastTimeModified).Subtract(oneDay) : modifiedTimestampFromApi;
    }

    private cylatroDB.cylatroEbay_buyerList LoadBuyersFromDatabase(List<string> eiasTokens)
    {
        cylatroDB.cylatroEbay_buyerList buyerList = new();

        // An empty token list returns an empty list, so no query with an empty IN () is built.
        if (eiasTokens.Count <= 0)
        {
            return buyerList;
        }

        // One generated parameter per token. Their names are joined into the IN list, so the token
        // values never enter the SQL text.
        var paramList = DB.CreateAnonymousParameters("eiasToken", eiasTokens).ToArray();
        string selectVenues = $"SELECT * from ebay_buyer WHERE EIASToken IN ({string.Join(",", paramList.Select(dbparam => dbparam.oParameter.ParameterName))})";

        buyerList.fillListFromDB(selectVenues, false, paramList);

        return buyerList;
    }

    private bool BuyerExists(cylatroDB.cylatroEbay_buyer buyer)
    {
        return buyer.kBuyer > 0;
    }

    private cylatroDB.cylatroEbay_alienitem LoadAlienItemFromDatabase(string ebayItemId)
    {
        var alienItem = new cylatroDB.cylatroEbay_alienitem();
        alienItem.fillByItemID(ebayItemId);

        return alienItem;
    }

    private List<cylatroDB.cylatroEbay_transaction> LoadTransactionsFromDatabase(List<(string, string)> tupleData)
    {
        var transactionList = new List<cylatroDB.cylatroEbay_transaction>();

        using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
        {
            // Works in sets of 300 pairs, giving 600 parameters per query. Parameter numbering
            // restarts at 1 for each set.
            foreach (var subList in tupleData.InSetsOf(300))
            {
                var whereOrConditions = new List<string>();
                var parameters = new List<IDbValue>();
                
                var count = 0;
                
                foreach (var tuple in subList)
                {
                    count++;
                    var itemIdParameter = DbValue.Create("itemId" + count, tuple.Item1);
                    var transaktionIdParameter = DbValue.Create("transaktionId" + count, tuple.Item2);
                    
                    // Each pair becomes an ItemID AND TransactionID condition, and the conditions
                    // of a set are joined with OR.
                    whereOrConditions.Add($"""
                  (
                      ebay_transaction.ItemID = {itemIdParameter.ParameterName} 
                      AND ebay_transaction.TransactionID = {transaktionIdParameter.ParameterName}
                  )
                            
                  """);
                    
                    parameters.Add(itemIdParameter);
                    parameters.Add(transaktionIdParameter);
                }

                // All sets are read over one connection, and their rows are collected into a
                // single list.
                transactionList.AddRange(connection.Query<cylatroDB.cylatroEbay_transaction>(
                    $"""
                     SELECT * 
                     FROM dbo.ebay_transaction 
                     WHERE 
                             {string.Join(Environment.NewLine + "    OR", whereOrConditions)}
                     """,
                    parameters
                ));
            }
        }
        
        return transactionList;
    }

    private bool TransactionExists(cylatroDB.cylatroEbay_transaction transaction)
    {
        return transaction.kTransaction > 0;
    }

    private cylatroDB.cylatroEbay_buyer CreateOrUpdateBuyer(OrderModel order, int buyerId = 0)
    {
        // With a buyer id above 0 the stored row is loaded first, then every address and account
        // field is overwritten from the order.
        var buyer = new cylatroDB.cylatroEbay_buyer();

        if (buyerId > 0)
        {
            buyer.fillFromDB(buyerId);
        }

        buyer.CityName = order.BillingAddress.City;
        buyer.Country = order.BillingAddress.CountryCode;
        buyer.CountryName = order.BillingAddress.CountryName;
        buyer.Name = order.BillingAddress.Name;
        buyer.PostalCode = order.BillingAddress.Zip;
        buyer.Street = order.BillingAddress.Street;
        buyer.Street1 = order.BillingAddress.AdditionalAddress;
        // Company is stored in Street2 for billing, and in SA_Street2 for shipping below.
        buyer.Street2 = order.BillingAddress.Company;
        buyer.Phone = order.BillingAddress.Phone;
        buyer.EIASToken = order.Buyer.EiasToken;
        buyer.Email = order.Buyer.Email;
        buyer.Site = order.Buyer.Site;
        buyer.UserID = order.Buyer.EbayUserName;
        #region Shipping = SA = SendingAddress
        buyer.SA_CityName = order.ShippingAddress.City;
        buyer.SA_Country = order.ShippingAddress.CountryCode;
        buyer.SA_CountryName = order.ShippingAddress.CountryName;
        buyer.SA_Name = order.ShippingAddress.Name;
        buyer.SA_PostalCode = order.ShippingAddress.Zip;
        buyer.SA_StateOrProvince = order.ShippingAddress.State;
        buyer.SA_Street = order.ShippingAddress.Street;
        buyer.SA_Street1 = order.ShippingAddress.AdditionalAddress;
        buyer.SA_Street2 = order.ShippingAddress.Company;
        buyer.SA_Phone = order.ShippingAddress.Phone;
        #endregion

        // Trims all string fields after mapping, before the buyer is saved.
        buyer.TrimStringFields();

        return buyer;
    }

    private cylatroDB.cylatroEbay_transaction CreateOrUpdateEbayTransactionWithBuyer(OrderModel order, OrderPositionModel orderPosition, int buyerId, int transactionId = 0)
    {
        int variationId = orderPosition.Variation.VariationId;
        // When the API reports no variation id but gives a variation title and SKU, the first
        // article with that article number and a combination key above 0 supplies the id. If
        // nothing parses, variationId becomes 0.
        if (variationId == 0 && orderPosition.Variation.Title.Length > 0 && orderPosition.SKU.Length > 0)
        {
            string queryVariationId = $"SELECT TOP 1 tArtikel.kEigenschaftKombi FROM dbo.tArtikel WHERE tArtikel.kEigenschaftKombi>0 AND tArtikel.cArtNr=@SKU";
            _ = int.TryParse(DB.getScalar(queryVariationId, new pelriTix("SKU", orderPosition.SKU)), out variationId);
        }

        // AmountPaid covers the whole order, not just this position. For example, positions 10 x 2
        // and 5 x 1 with 4.90 shipping give 29.90 on each transaction. SiteId uses int.Parse,
        // which throws on a non-numeric site.
        cylatroDB.cylatroEbay_transaction transaction = new cylatroDB.cylatroEbay_transaction(transactionId)
        {
            kBuyer = buyerId,
            AmountPaid = (double)(order.OrderPositionList.Sum(x => x.Price.Price * x.Quantity) + order.Shipping.ShippingCost),
            ConvertedTransactionPrice = (double)orderPosition.Price.Price,
            TransactionPrice = (double)orderPosition.Price.Price,
            CreateDate = orderPosition.EbayCreatedAt,
            QuantityPurchased = orderPosition.Quantity,
            SSS_ShippingInsuranceCost = (double)order.Shipping.InsuranceCost,
            SSS_ShippingService = order.Shipping.ServiceName,
            SSS_ShippingServiceCost = (double)order.Shipping.ShippingCost,
            Status_CheckoutStatus = order.OrderStatus.CheckoutStatus,
            Stauts_eBayPaymentStatus = order.OrderStatus.PaymentStatus,
            Status_LastTimeModified = order.EbayUpdatedAt,
            Status_PaymentMethodUsed = order.Payment.PaymentMethod,
            TransactionID = orderPosition.EbayTransactionID,
            ItemID = orderPosition.EbayItemID,
            kAlien = 0,
            VAT = (double)orderPosition.Price.SalesTax,
            nCheckout = 0,
            kEigenschaftKombi = variationId,
            VariationTitle = orderPosition.Variation.Title,
            Sku = orderPosition.SKU,
            SiteId = int.Parse(orderPosition.EbaySiteID),
            kEbayUser = this.EbayUser.kEbayuser,
            nZuletztAktualisiert = order.EbayUpdatedAtTimestamp,
        };

        // Status 4 is set only for new transactions. For existing ones the stored status loaded
        // through the key is kept.
        if (transactionId <= 0)
        {
            transaction.Status = 4;
        }

        if (this.IsCheckoutCompleted(order.OrderStatus))
        {
            transaction.nCheckout = 1;
        }

        return transaction;
    }

    private bool IsCheckoutCompleted(OrderStatusModel orderStatus)
    {
        // Both conditions must hold. A completed order with any other payment status does not
        // count as checked out.
        return orderStatus.OrderStatus == "Completed"
               && orderStatus.PaymentStatus == "NoPaymentFailure";
    }

    private cylatroDB.cylatroEbay_xx_versandarten GetVersandartFromOrder(OrderModel order, int siteId)
    {
        // A shipping method matching both site and service name is preferred. Otherwise any site's
        // entry with that service name is used, or an empty entry.
        var versandarten = cylatroDB.cylatroEbay_xx_versandartenList.FindBySiteID(siteId)
            .Where(x => x.ShippingService == order.Shipping.ServiceName)
            .FirstOrDefault();

        versandarten ??= cylatroDB.cylatroEbay_xx_versandartenList.FindByShippingService(order.Shipping.ServiceName).FirstOrEmpty();

        return versandarten;
    }

    private cylatroDB.cylatroEbay_checkout CreateEbayCheckout(OrderModel order, int siteId, int buyerId, int ebayUserId)
    {
        cylatroDB.cylatroEbay_xx_versandarten versandarten = this.GetVersandartFromOrder(order, siteId);

        string lieferVorname = string.Empty;
        string lieferNachname = string.Empty;
        string vorname = string.Empty;
        string nachname = string.Empty;

        if (!order.ShippingAddress.Name.Equals(string.Empty))
        {
            // Splits at the first space into at most two parts. For example, "Anna Maria Schmidt"
            // gives "Anna" and "Maria Schmidt", and a single word leaves the last name null.
            var name = order.ShippingAddress.Name.Split([" "], 2, StringSplitOptions.RemoveEmptyEntries);
            lieferVorname = name.ElementAtOrDefault(0);
            lieferNachname = name.ElementAtOrDefault(1);
        }

        if (!order.BillingAddress.Name.Equals(string.Empty))
        {
            var name = order.BillingAddress.Name.Split([" "], 2, StringSplitOptions.RemoveEmptyEntries);
            vorname = name.ElementAtOrDefault(0);
            nachname = name.ElementAtOrDefault(1);
        }

        // fSumme uses the same whole-order total as AmountPaid. The buyer message is cut to at
        // most 500 characters, and the completion date falls back to the creation date when no
        // paid time exists.
        cylatroDB.cylatroEbay_checkout checkout = new cylatroDB.cylatroEbay_checkout()
        {
            kEbayBuyer = buyerId,
            kEbayUser = ebayUserId,
            cLieferVorname = lieferVorname,
            cLieferNachname = lieferNachname,
            cLieferFirma = order.ShippingAddress.Company,
            cLieferStrasse = order.ShippingAddress.Street,
            cLieferAdresszusatz = order.ShippingAddress.AdditionalAddress,
            cLieferPLZ = order.ShippingAddress.Zip,
            cLieferOrt = order.ShippingAddress.City,
            cLieferLand = order.ShippingAddress.CountryName,
            cLieferTel = order.ShippingAddress.Phone,
            cLieferOrtszusatz = order.ShippingAddress.State,
            cLieferLandIso = order.ShippingAddress.CountryCode?.Trim(),

            cZahlungsart = order.Payment.PaymentMethod,
            dErstelltAm = order.EbayCreatedAt,
            dAbgeschlossenAm = order.Payment.PaidTime ?? order.EbayCreatedAt,
            nStatus = 0,

            nAnzahlPos = order.OrderPositionList.Count,
            fSumme = (double)(order.OrderPositionList.Sum(x => x.Price.Price * x.Quantity) + order.Shipping.ShippingCost),

            cVersandArt = versandarten.cDescription,
            fVersandkosten = (double)order.Shipping.ShippingCost,
            cTel = order.BillingAddress.Phone,
            cEMail = order.Buyer.Email,
            cComment = order.BuyerCheckoutMessage[..Math.Min(500, order.BuyerCheckoutMessage.Length)],
            cVorname = vorname,
            cNachname = nachname,
            cFirma = order.BillingAddress.Company,
            nCheckoutType = 1,
            cPaymentStatus = order.OrderStatus.PaymentStatus,
            cPLZ = order.BillingAddress.Zip,
            cOrt = order.BillingAddress.City,
            cLand = order.BillingAddress.CountryName,
            cLandIso = order.BillingAddress.CountryCode?.Trim(),
            nNeu = 1,
            cStrasse = order.BillingAddress.Street,
            cAdresszusatz = order.BillingAddress.AdditionalAddress,

            cPaypalTransactionID = order.Payment.PaymentTransactionId,
            cVerwendungszweck = order.Payment.PaymentReference,

            cOrderId = order.EbayOrderId,
        };

        // Payment instructions are stored only for the PayUponInvoice instrument.
        if (order.Payment.PaymentInstrument == "PayUponInvoice")
        {
            checkout.cPUIZahlungsdaten = order.Payment.PaymentInstructions;
        }

        checkout.TrimStringFields();

        return checkout;
    }

    private EbayCheckoutposEntity CreateCheckoutPosition(OrderPositionModel orderPosition, int checkoutId)
    {
        // A bare link row: only checkout id, item id and transaction id carry data. Quantity,
        // price and article id are zero.
        EbayCheckoutposEntity ebayCheckoutPosition = new()
        {
            EbayCheckoutId = checkoutId,
            ItemID = orderPosition.EbayItemID,
            TransactionID = orderPosition.EbayTransactionID,
            XCheckoutPosId = 0,
            Anzahl = decimal.Zero,
            Preis = decimal.Zero,
            ArtikelId = 0,
        };

        return ebayCheckoutPosition;
    }

    private void EndOfferIfNoStockIsLeft(cylatroDB.cylatroEbay_transaction transaction)
    {
        var ebayItem = new cylatroDB.cylatroEbay_item();
        ebayItem.fillByItemID(transaction.ItemID);

        // Listings of type "Chinese" are ended after any new transaction, without looking at
        // stock.
        if (ebayItem.ListingType == "Chinese")
        {
            this.EndOffer(ebayItem);

            return;
        }

        int itemQuantity = ebayItem.Quantity;

        // With variations active, stock is the sum of every combination's fAnzahl, each truncated
        // to int.
        if (ebayItem.VariationenAktiv)
        {
            var kombiList = new cylatroDB.cylatroEbay_item2kombiList();
            kombiList.fillListFromDB("SELECT * FROM dbo.ebay_item2kombi WHERE ebay_item2kombi.kItem = @kItem", false,
                new pelriTix("kItem", ebayItem.kItem));

            itemQuantity = kombiList.Sum(x => (int)x.fAnzahl);
        }

        if (itemQuantity > 0)
        {
            return;
        }

        // A GTC listing with out-of-stock control enabled on the seller stays open at zero stock.
        // All others are ended.
        if (ebayItem.ListingDuration == "GTC" && this.EbayUser.nOutOfStockControl > 0)
        {
            return;
        }

        this.EndOffer(ebayItem);
    }

    private void EndOffer(cylatroDB.cylatroEbay_item ebayItem)
    {
        // Marks the listing ended locally with status 4, then logs the stock-related end for the
        // seller.
        ebayItem.Status = 4;
        _ = ebayItem.updateInDB();

        _ = cylatroDB.cylatroEbay_logbuch.doLog(this.EbayUser.kEbayuser, 2, 1, "Angebot bestandsbedingt beendet", "Angebot " + ebayItem.ItemID + " bestandsbedingt beendet");
    }

    private int InsertEbayCheckoutInDatabase(cylatroDB.cylatroEbay_checkout checkout)
    {
        return checkout.insertInDB();
    }

    private int InsertEbayTransactionInDatabase(cylatroDB.cylatroEbay_transaction transaction)
    {
        // Returns the new transaction key produced by the stored procedure, which the caller
        // writes into kTransaction.
        return cylatroDB.StoredProceduresWrapper.SpEbayTransactionAnlegen(transaction);
    }

    private void UpdateEbayTransactionInDatabase(cylatroDB.cylatroEbay_transaction transaction)
    {
        cylatroDB.StoredProceduresWrapper.SpEbayTransactionAendern(transaction);
    }

    private int InsertEbayBuyerInDatabase(cylatroDB.cylatroEbay_buyer buyer)
    {
        // Returns the insert result, which ProcessOrderList treats as failed when it is 0 or
        // below.
        return buyer.insertInDB();
    }

    private void UpdateEbayBuyerInDatabase(cylatroDB.cylatroEbay_buyer buyer)
    {
        buyer.updateInDB();
    }

    private int InsertAlienItemInDatabase(cylatroDB.cylatroEbay_alienitem alienItem)
    {
        return alienItem.insertInDB();
    }

    private void UpdateAlienItemInDatabase(cylatroDB.cylatroEbay_alienitem alienItem)
    {
        alienItem.updateInDB();
    }
}
