/*
 * Imports eBay complete-sale outcomes for one eBay user into dbo.ebay_versand_zahlung, page by
 * page. Execute starts from the newest stored update time and calls the API. For each page it
 * loads the stored rows that match, then merges every result into one row per order, item and
 * transaction and saves it. ResultListDatabase is replaced per page and must be loaded before
 * ProcessCompleteSaleResultList, which looks up existing row ids in it. Shipping failures that
 * carry a message are then logged once per shipment entry.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shipping.Shared.Logging;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Shipping;
using CYLATRO.Wawi.Abgleich.Ebay.Calls;
using CYLATRO.Wawi.Abgleich.Ebay.Models;
using CYLATRO.Wawi.Abgleich.Ebay.Models.CompleteSale;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Domain.Services.Order;
using CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Persistence.Entities.Orders;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace melveFen.Classes.plattformen.calls.ebay.CompleteSale
{
    public class CallEbayCompleteSaleResult
    {

        private string SyncId { get; }

        private ApiOptions ApiOptions { get; }

        private IPlattformAbgleichOptionen PlattformAbgleichOptionen { get; }

        private IGesamtprogress Gesamtprogress { get; }

        private cylatroEbay_user EbayUser { get; }

        private cylatroEbay_versand_zahlungList ResultListDatabase { get; set; }

        /// <summary>
        /// Reset at the start of Execute and increased for every saved row that had changes, across
        /// all pages.
        /// </summary>
        private int ResultsProcessed { get; set; }

        public CallEbayCompleteSaleResult(cylatroEbay_user ebayUser, IGesamtprogress gesamtprogress, IPlattformAbgleichOptionen plattformAbgleichOptionen, ApiOptions apiOptions, string syncId)
        {
            EbayUser = ebayUser;
            Gesamtprogress = gesamtprogress;
            PlattformAbgleichOptionen = plattformAbgleichOptionen;
            ApiOptions = apiOptions;
            SyncId = syncId;
        }

        public void Execute()
        {
            // Start time for the first page; each later page starts from the time the previous
            // response returned.
            var latestUpdatedAt = GetLatestUpdatedAt();
            ResultsProcessed = 0;
            EbayCompleteSaleResultResponse? response;
            do
            {
                var call = new EbayCompleteSaleResult(EbayUser, ApiOptions, SyncId, latestUpdatedAt);
                var executor = new ApiCallExecutor<EbayCompleteSaleResultResponse>(call, Gesamtprogress.LogManager);

                response = executor.Execute();
                // A null response ends the import without the success log entry; rows saved from
                // earlier pages stay saved.
                if (response == null)
                {
                    return;
                }

                ResultListDatabase = LoadCompleteSaleResultsFromDatabase(response.ResultList);
                ProcessCompleteSaleResultList(response.ResultList);

                // The response's LatestUpdatedAt, converted by Helper.UnixTimestampToDateTime,
                // becomes the start time of the next request.
                latestUpdatedAt = Helper.UnixTimestampToDateTime((int)response.LatestUpdatedAt);
            } while (response.HasMoreResults);

            // Reached only once a response reports no more results.
            Gesamtprogress.LogManager.WriteLog(
                EbayUser.cName,
                string.Format(LogMessages.VersandZahlungImport, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString()),
                LogEntry.Type.Success
            );
        }

        private cylatroEbay_versand_zahlungList LoadCompleteSaleResultsFromDatabase(List<CompleteSaleResultModel> resultList)
        {
            var items = new cylatroEbay_versand_zahlungList();
            // An empty page runs no query and returns an empty list.
            if (resultList.Count > 0)
            {
                // bulk too many parameters (more than 2.100)
                foreach (var orderSubset in resultList.InSetsOf(300))
                {
                    var orderParameters = DB.CreateAnonymousParameters(
                        "OrderId",
                        orderSubset.Select(order => order.OrderId));

                    var itemParameters = DB.CreateAnonymousParameters(
                        "ItemId",
                        orderSubset.Select(order => order.ItemId));

                    var transactionParameters = DB.CreateAnonymousParameters(
                        "TransactionId",
                        orderSubset.Select(order => order.TransactionId));

                    var userParameter = new pelriTix("EbayUser", EbayUser.kEbayuser);
                    var parameters = new List<pelriTix>();
                    parameters.AddRange(orderParameters);
                    parameters.AddRange(itemParameters);
                    parameters.AddRange(transactionParameters);
                    parameters.Add(userParameter);

                    // A stored row matches on its order id, or on item id and transaction id
                    // together, and only for this eBay user. GetResultIdFromDatabase uses the same
                    // rule.
                    var query = $@"SELECT * FROM dbo.ebay_versand_zahlung 
                                                WHERE 
                                                    (
                                                        ebay_versand_zahlung.cOrderId IN ({string.Join(",", orderParameters.Select(dbParam => dbParam.oParameter.ParameterName))})
                                                        OR (ebay_versand_zahlung.cItemId IN ({string.Join(",", itemParameters.Select(dbParam => dbParam.oParameter.ParameterName))}) AND ebay_versand_zahlung.cTransactionId IN ({string.Join(",", transactionParameters.Select(dbParam => dbParam.oParameter.ParameterName))}))
                                                    )
                                                    AND ebay_versand_zahlung.kEbayUser = @EbayUser";

                    // Rows from every chunk are added to the same list.
                    items.appendListFromDB(query, MissingPropertiesMode.Empty, parameters.ToArray());
                }
            }

            return items;
        }

        private void ProcessCompleteSaleResultList(List<CompleteSaleResultModel> resultList)
        {
            // Keyed by an Order built from the three ids, so later results with the same key
            // update the same row within this page, such as a payment and a shipping result for
            // one sale.
            var resultListHandles = new Dictionary<Order, cylatroEbay_versand_zahlung>();
            foreach (var completeSaleResult in resultList)
            {
                var key = new Order
                {
                    OrderId = completeSaleResult.OrderId,
                    ItemId = completeSaleResult.ItemId,
                    TransactionId = completeSaleResult.TransactionId
                };

                resultListHandles.TryGetValue(key, out cylatroEbay_versand_zahlung? resultListHandle);
                if (resultListHandle == null)
                {
                    // -1 stays for any scope that no result of this page reports and no stored row
                    // supplies, distinct from the 1 and 0 set below.
                    resultListHandle = new cylatroEbay_versand_zahlung
                    {
                        nPaymentSuccessful = -1,
                        nShippingSuccessful = -1
                    };

                    var resultId = GetResultIdFromDatabase(
                        completeSaleResult.OrderId,
                        completeSaleResult.ItemId,
                        completeSaleResult.TransactionId
                    );

                    if (resultId != null)
                    {
                        // Loads the stored row so the status of the other scope and the stored
                        // times carry over.
                        resultListHandle.fillFromDB(resultId.Value);
                    }
                }

                // Any other scope value changes no status field, but the ids and times below are
                // still set and the row is saved.
                switch (completeSaleResult.Scope)
                {
                    case "payment":
                        resultListHandle.nPaymentSuccessful = completeSaleResult.IsSuccessful ? 1 : 0;
                        resultListHandle.cPaymentErrorMessage = completeSaleResult.EbayErrorMessage;
                        break;
                    case "shipping":
                        resultListHandle.nShippingSuccessful = completeSaleResult.IsSuccessful ? 1 : 0;
                        resultListHandle.cShippingErrorMessage = completeSaleResult.EbayErrorMessage;
                        break;
                    case "payment_n_shipping":
                        // One combined result sets both statuses to the same value and both
                        // messages to the same text.
                        resultListHandle.nPaymentSuccessful = resultListHandle.nShippingSuccessful = completeSaleResult.IsSuccessful ? 1 : 0;
                        resultListHandle.cPaymentErrorMessage = resultListHandle.cShippingErrorMessage = completeSaleResult.EbayErrorMessage;
                        break;
                }

                resultListHandle.cOrderId = completeSaleResult.OrderId ?? string.Empty;
                resultListHandle.cItemId = completeSaleResult.ItemId ?? string.Empty;
                resultListHandle.cTransactionId = completeSaleResult.TransactionId ?? string.Empty;
                resultListHandle.kEbayUser = EbayUser.kEbayuser;
                // dUpdatedAt only moves forward, so an older result cannot set it back.
                if (resultListHandle.dUpdatedAt < completeSaleResult.UpdatedAt)
                {
                    resultListHandle.dUpdatedAt = completeSaleResult.UpdatedAt;
                }

                // Only a row with no creation time yet, normally a new one, gets the current UTC
                // time.
                if (resultListHandle.dCreatedAt == default)
                {
                    resultListHandle.dCreatedAt = DateTime.Now.ToUniversalTime();
                }

                resultListHandles[key] = resultListHandle;
            }

            foreach (var resultListHandle in resultListHandles.Values)
            {
                // HasChanged is read before Save, and every handle is saved whether it changed or
                // not.
                if (resultListHandle.HasChanged)
                {
                    ResultsProcessed++;
                }

                resultListHandle.Save();
            }

            // Only rows whose shipping failed and that carry a non-blank error message are logged.
            var failedResults = resultListHandles.Values
                .Where(item => (item.nShippingSuccessful == 0) && (!string.IsNullOrWhiteSpace(item.cShippingErrorMessage)))
                .ToList();

            var orderService = this.GetDependencyResolver().GetInstance<IEbayOrderService>();
            // One lookup fetches the shipment entities for all failed transaction ids at once.
            var allOrders = orderService.GetTransactionVersandEntities(new EbayUserKey(EbayUser.kEbayuser), failedResults.Select(item => item.cTransactionId)).ToList();

            var loggedVersandIds = new List<int>();
            foreach (var failed in failedResults)
            {
                // Item and transaction ids are compared ignoring case, and the first match is
                // used.
                var entity = allOrders.FirstOrDefault(item =>
                    string.Equals(item.ItemId, failed.cItemId, StringComparison.InvariantCultureIgnoreCase)
                    && string.Equals(item.TransactionId, failed.cTransactionId, StringComparison.InvariantCultureIgnoreCase));
                // A shipment entry linked to several failed rows is logged only once, with the
                // first message found.
                if (entity != null && !loggedVersandIds.Contains(entity.VersandId))
                {
                    CylatroShippingLogger.LogMessage(failed.cShippingErrorMessage, entity.VersandId, cylatroShippingmessageBase.CylatroShippingMessageType.Error50, cylatroShippingmessageBase.CylatroShippingMessageSource.Backend);
                    loggedVersandIds.Add(entity.VersandId);
                }
            }
        }

        private int? GetResultIdFromDatabase(string orderId, string itemId, string transactionId)
        {
            // The first stored row matching on order id, or on item and transaction id together,
            // gives the id; null means the row is new.
            var listHandle = ResultListDatabase.Find(result =>
                (result.cOrderId == orderId)
                || (result.cItemId == itemId && result.cTransactionId == transactionId));
            return listHandle?.kEbayVersandZahlung;
        }

        private DateTime GetLatestUpdatedAt()
        {
            var query = @"SELECT MAX(dUpdatedAt) AS latestUpdatedAt 
                                                FROM dbo.ebay_versand_zahlung 
                                                    WHERE ebay_versand_zahlung.kEbayUser = @userId ";
            var latestShippingPaymentUpdatedAt = DB.getScalar(
                query,
                new pelriTix("userId", EbayUser.kEbayuser));

            // An empty scalar, meaning no stored rows for this user, starts the import seven days
            // back. Otherwise it starts two seconds before the newest stored time, so results at
            // that moment are fetched again and merged instead of missed. ToLocalTime treats the
            // parsed value as UTC.
            return latestShippingPaymentUpdatedAt == string.Empty
                ? DateTime.Now.Subtract(new TimeSpan(7, 0, 0, 0))
                : DateTime.Parse(latestShippingPaymentUpdatedAt).Subtract(new TimeSpan(0, 0, 0, 2)).ToLocalTime();
        }
    }
}
