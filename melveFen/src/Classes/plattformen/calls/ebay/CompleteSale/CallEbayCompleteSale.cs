/*
 * Reads every queued outbound row for one eBay user, groups the rows by item and transaction, and
 * turns each pair into one CompleteSale order model with paid and shipped flags and any tracking
 * entries. All models go out in a single request through ApiCallExecutor. When a response comes
 * back, the rows that were read are deleted, and the counts and per-item text gathered while
 * grouping are written to the progress log and the eBay logbook. Execute changes the counters and
 * builders and nothing resets them, so a second call on the same instance adds to the earlier
 * totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using melveFen.Classes.plattformen.calls;
using melveFen.Classes.plattformen.calls.DebugSession;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Abgleich.Ebay.Calls;
using CYLATRO.Wawi.Abgleich.Ebay.Models;
using CYLATRO.Wawi.Abgleich.Ebay.Models.CompleteSale;
using CYLATRO.Wawi.Abgleich.Ebay.Requests;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using LogEntry = melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry;

namespace melveFen.Classes.plattformen.calls.ebay.CompleteSale;

public class CallEbayCompleteSale
{
    private cylatroEbay_user EbayUser { get; }
    private IGesamtprogress Gesamtprogress { get; }
    private IPlattformAbgleichOptionen PlattformAbgleichOptionen { get; }
    private ApiOptions ApiOptions { get; }
    private string SyncId { get; }
    /// <summary>
    /// Counted once per item/transaction pair, not once per queue row.
    /// </summary>
    private int PaidCount { get; set; }
    private int ShippedCount { get; set; }
    /// <summary>
    /// Gets one block per paid row, so a pair with two paid rows appears twice here but counts once
    /// in PaidCount.
    /// </summary>
    private StringBuilder LogBuilderPayment { get; }
    private StringBuilder LogBuilderShipping { get; }

    public CallEbayCompleteSale(
        cylatroEbay_user ebayUser,
        IGesamtprogress gesamtprogress,
        IPlattformAbgleichOptionen plattformAbgleichOptionen,
        ApiOptions apiOptions,
        string syncId)
    {
        EbayUser = ebayUser;
        Gesamtprogress = gesamtprogress;
        PlattformAbgleichOptionen = plattformAbgleichOptionen;
        ApiOptions = apiOptions;
        SyncId = syncId;
        LogBuilderPayment = new();
        LogBuilderShipping = new();
    }

    public void Execute()
    {
        // Only this user's rows are loaded; the delete below relies on this same set.
        var queueOut = DB.getDataRows(
            "SELECT * FROM ebay_queue_out WHERE kEbayUser=@kEbayUser",
            new pelriTix("kEbayUser", EbayUser.kEbayuser));

        // Rows sharing an item and transaction collapse into one list. For example, a paid row and
        // a shipped row for item A, transaction 1 become one model that is both paid and shipped.
        var orders = new Dictionary<(string itemId, string transactionId), List<cylatroEbay_queue_out>>();
        foreach (DataRow row in queueOut.Rows)
        {
            var transactionId = row["TransactionID"].ToString();
            var itemId = row["ItemID"].ToString();
            // TryGetValue leaves saleEntries null for a new pair, and the next line creates the
            // list; the write-back below is what stores that new list.
            orders.TryGetValue((itemId, transactionId), out var saleEntries);
            saleEntries ??= new();
            // nType must hold a number, since short.Parse throws on anything else and ends the run
            // before any request or delete.
            saleEntries.Add(new()
            {
                cCarrierCode = row["cCarrierCode"].ToString(),
                cIdentcode = row["cIdentcode"].ToString(),
                ItemID = itemId,
                TransactionID = transactionId,
                nType = short.Parse(row["nType"].ToString())
            });

            orders[(itemId, transactionId)] = saleEntries;
        }

        List<CompleteSaleOrderModel> models = new();
        foreach (var order in orders)
        {
            List<CompleteSaleShippingModel> shippingModels = new();
            var model = new CompleteSaleOrderModel();
            model.TransactionId = order.Key.transactionId;
            model.ItemId = order.Key.itemId;
            foreach (var saleEntry in order.Value)
            {
                // An nType other than 1 or 2 sets neither flag.
                if (saleEntry.nType == 2)
                {
                    // Status: Bezahlt
                    model.IsPaid = true;
                    AddLogPayment(saleEntry.ItemID);
                }

                if (saleEntry.nType == 1)
                {
                    // Status: Versendet
                    model.IsShipped = true;
                    // Each shipped row adds its own tracking entry, so one pair can carry several.
                    var shipping = new CompleteSaleShippingModel(saleEntry.cIdentcode, saleEntry.cCarrierCode);
                    shippingModels.Add(shipping);
                    AddLogShipping(saleEntry.ItemID, saleEntry.cIdentcode, saleEntry.cCarrierCode);
                }
            }

            // The flags are nullable and stay null unless set, which is why they are compared with
            // true.
            if (model.IsShipped == true)
            {
                IncreaseShippingCounter();
            }

            if (model.IsPaid == true)
            {
                IncreasePaymentCounter();
            }

            // A pair whose rows have only other nType values is left out of the request. Its rows
            // are still removed by the delete below if the request succeeds.
            if (model.IsShipped is not null || model.IsPaid is not null)
            {
                model.Shipping = shippingModels;
                models.Add(model);
            }
        }

        // With nothing to report, no call is made and every queue row stays.
        if (models.Count <= 0)
        {
            return;
        }

        var requestBody = new EbayCompleteSaleRequest(models);
        var apiCall = new EbayCompleteSale(EbayUser, ApiOptions, requestBody, SyncId);
        ApiCallExecutor<EbayCompleteSaleResponse> executor = new(apiCall, Gesamtprogress.LogManager);
        var response = executor.Execute();
        // A null response ends the run with the rows still queued and nothing logged, so they are
        // sent again on the next run.
        if (response is null)
        {
            return;
        }

        // Deletes only the queue rows read by the select above: rows added since then get higher
        // keys and stay queued.
        DB.executeNonQuery(
            "DELETE FROM ebay_queue_out WHERE kEbayUser=@kEbayUser AND kEbayQueueOut<=@kEbayQueueOut;",
            new pelriTix("kEbayUser", EbayUser.kEbayuser),
            new pelriTix("kEbayQueueOut", queueOut.Rows.Cast<DataRow>().Max(row => Convert.ToInt32(row["kEbayQueueOut"]))));
        // Logging happens only after the delete, so it reflects a completed submission.
        WriteLogEntry();
        WriteLogbuchPayment();
        WriteLogbuchShipping();
    }

    private void IncreasePaymentCounter()
    {
        PaidCount++;
    }

    private void IncreaseShippingCounter()
    {
        ShippedCount++;
    }

    /// <summary>
    /// Skips a zero count, which happens when every pair was only paid or only shipped.
    /// </summary>
    private void WriteLogEntry()
    {
        if (PaidCount > 0)
        {
            Gesamtprogress.LogManager.WriteLog(
                EbayUser.cName,
                string.Format(LogMessages.ZahlungGesetzt, PaidCount),
                LogEntry.Type.Success);
        }

        if (ShippedCount > 0)
        {
            Gesamtprogress.LogManager.WriteLog(
                EbayUser.cName,
                string.Format(LogMessages.VersandGesetzt, ShippedCount),
                LogEntry.Type.Success);
        }
    }

    private void AddLogPayment(string itemId)
    {
        LogBuilderPayment.AppendLine("ItemID: " + itemId);
        LogBuilderPayment.AppendLine("---------------------------");
    }

    private void AddLogShipping(string itemId, string trackingId, string carrier)
    {
        LogBuilderShipping.AppendLine("ItemID: " + itemId);
        LogBuilderShipping.AppendLine("TrackingID: " + trackingId);
        LogBuilderShipping.AppendLine("Carrier: " + carrier);
        LogBuilderShipping.AppendLine("---------------------------");
    }

    /// <summary>
    /// Written whenever a request succeeds, even when PaidCount is zero and the text is empty.
    /// </summary>
    private void WriteLogbuchPayment()
    {
        cylatroEbay_logbuch.doLog(EbayUser.kEbayuser, 0, 1, $"Zahlung bei {PaidCount} Angeboten gesetzt", LogBuilderPayment.ToString());
    }

    private void WriteLogbuchShipping()
    {
        cylatroEbay_logbuch.doLog(EbayUser.kEbayuser, 0, 1, $"Versand bei {ShippedCount} Angeboten gesetzt", LogBuilderShipping.ToString());
    }
}
