/*
 * Connects one Amazon Pay account to payment reconciliation in two directions. It downloads
 * settlement reports dated since the last booked transaction and turns their entries into
 * transactions, and it sends refund requests. Both public entry points, Empfangen and the public
 * Senden, first build the authenticated client in InitializeClient and store it in _client. The
 * private helpers Senden and GetSettlementEntries dereference _client with "!", so they depend on
 * that call order. On receipt, Empfangen sets the time window, GetSettlementEntries gathers the
 * entries of every report, and AmazonPayTransactionConverter adds them to the transaction list.
 * Region, sandbox flag, public key id and logging mode come from the settings passed to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Amazon.Pay.API;
using Amazon.Pay.API.Types;
using Amazon.Pay.API.WebStore.Types;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Shared.Attributes;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Edit;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Entities.dbo.Table;
using Region = Amazon.Pay.API.Types.Region;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay;

/// <summary>
/// Zahlungsabgleichskonto für das AmazonPay-Modul.
/// </summary>
internal sealed class AmazonPayKonto(
    AmazonPayModul modul,
    AmazonPayAccountSettings settings,
    ZahlungsabgleichKontoEntity accountEntity)
    : ZahlungsabgleichKontoBase<AmazonPayKonto, AmazonPayModul>(modul, accountEntity), IZahlungsabgleichZahlungseingangKonto, IZahlungsabgleichZahlungsausgangKonto
{
    /// <summary>
    /// Set by InitializeClient at the start of each public Senden or Empfangen call and replaced on
    /// every such call; null before the first one.
    /// </summary>
    private AmazonPayAuthenticatedClient? _client;
    /// <summary>
    /// Upper bound for the download window: 90 days minus one minute, i.e. 89 days 23:59. Empfangen
    /// moves start forward so that end - start never exceeds it.
    /// </summary>
    private readonly TimeSpan _maxDuration = TimeSpan.FromDays(90).Subtract(TimeSpan.FromMinutes(1));

    /// <inheritdoc />
    protected override string TypeName => @"Amazon Pay";

    /// <inheritdoc />
    public override bool NeedsInteractionToReceiveTransactions => false;

    /// <inheritdoc />
    public override bool CanHandleSepaTransactions => false;

    /// <inheritdoc />
    #pragma warning disable CA1822 // Eigenschaft als statisch markieren
    public bool CanHandleUnboundedTransactions => false;
    #pragma warning restore CA1822 // Eigenschaft als statisch markieren

    /// <summary>
    /// Sends one refund and returns the client's response string. Every failure is thrown, and the
    /// public Senden catches it and records it as that request's error result.
    /// </summary>
    private string Senden(IZahlungsabgleichZahlungsausgangRequest request, IZahlungsabgleichAusgangLogger logger)
    {
        logger.ProgressLog(string.Format(ZahlungResources.AmazonPayKonto_Send_Logging_Starting, request), 0);

        // A refund must name the transaction it refers to, so a request without a reference id
        // fails before any call to Amazon Pay.
        if (string.IsNullOrEmpty(request.Data.ReferenzTransaktionId))
        {
            throw new MissingReferenceTransactionIdException(request);
        }

        // The refund is created from the reference id, the request's UniqueId, the amount and the
        // ISO currency code.
        var result = _client!.Execute(client =>
            client.CreateRefund(request.Data.ReferenzTransaktionId, request.UniqueId, request.Data.Betrag, request.Data.WaehrungIso));

        // An empty response counts as a failure, so SetSuccess is only ever reached with a
        // non-empty value.
        if (string.IsNullOrEmpty(result))
        {
            throw new NoRefundResponseException(request);
        }

        logger.ProgressLog(string.Format(ZahlungResources.AmazonPayKonto_Send_Logging_Success, request, result), 100);

        return result;
    }

    /// <summary>
    /// Creates a new client on every call. The region is mapped through GetRegionApiVersion2, which
    /// throws for an unmapped value.
    /// </summary>
    private void InitializeClient(IZahlungsabgleichCredentialManager credentialManager, IZahlungsabgleichContext context)
    {
        _client = new AmazonPayAuthenticatedClient(
            credentialManager,
            context,
            GetRegionApiVersion2(settings.Region),
            settings.UseSandbox,
            settings.PublicKeyId);
    }

    /// <summary>
    /// Collects the entries of all settlement reports listed since start into one list, in report
    /// order. Each report's progress starts at i * 100 / count; with 3 reports that is 0, 33 and
    /// 66.
    /// </summary>
    private IList<SettlementEntry> GetSettlementEntries(DateTime start, ILogger logger)
    {
        var result = new List<SettlementEntry>();

        List<Report> reportsToDownload;
        using (new LoggerStopwatch(logger, ZahlungResources.AmazonPayKonto_Receive_Logging_Starting, 0))
        {
            // ToList fixes the report list, so its count is known for the progress values and the
            // loop can index it.
            reportsToDownload = _client!.Execute(client => client.GetSettlementReports(start).ToList());
            
            // This early return skips the final success log and returns an empty array rather than
            // null.
            if (reportsToDownload.Count == 0)
            {
                logger.Information(ZahlungResources.AmazonPayKonto_Receive_NoData);
                logger.ProgressLog(ZahlungResources.AmazonPayKonto_Receive_NoData, 100);
                return Array.Empty<SettlementEntry>();
            }
        }

        for (var i = 0; i < reportsToDownload.Count; i++)
        {
            Trace.WriteLine(string.Format(ZahlungResources.AmazonPayKonto_Receive_Logging_NextReport, i + 1, reportsToDownload.Count));

            var reportToDownload = reportsToDownload[i];

            // Because using var sits inside the loop body, this stopwatch is disposed at the end
            // of each iteration.
            using var stopwatch = new LoggerStopwatch(logger, string.Format(ZahlungResources.AmazonPayKonto_Receive_Logging_ProcessSettlementReport, reportToDownload.ReportDocumentId), i * 100 / reportsToDownload.Count);

            logger.Debug(string.Format(ZahlungResources.AmazonPayKonto_Receive_Logging_ReportDetails,
                reportToDownload.ReportId,
                reportToDownload.ReportType,
                reportToDownload.CreatedTime,
                reportToDownload.StartTime!,
                reportToDownload.EndTime!));

            // A report that fails to download or parse is logged and the exception is rethrown, so
            // the run aborts instead of returning a partial result that the next run would resume
            // past.
            try
            {
                // The reader is disposed once all its entries have been copied into result.
                using var reportReader = _client.Execute(client => client.GetSettlementReport(reportToDownload.ReportDocumentId));

                foreach (var settlement in reportReader.GetSettlementEntries())
                {
                    result.Add(settlement);
                }
            }
            catch (Exception ex)
            {
                logger.Error(string.Format(ZahlungResources.AmazonPayKonto_Receive_Logging_ErrorProcessing, reportToDownload.ReportDocumentId), ex);
                throw;
            }
        }

        logger.ProgressLog(string.Format(ZahlungResources.AmazonPayKonto_Receive_Logging_Success, reportsToDownload.Count), 100);
        return result;
    }

    /// <summary>
    /// Maps the region from the settings to the API region, so NorthAmerica becomes UnitedStates.
    /// Any other value throws ArgumentOutOfRangeException.
    /// </summary>
    public static Region GetRegionApiVersion2(AmazonPayRegion displayRegion) => displayRegion switch
    {
        AmazonPayRegion.Europa => Region.Europe,
        AmazonPayRegion.Japan => Region.Japan,
        AmazonPayRegion.NorthAmerica => Region.UnitedStates,
        _ => throw new ArgumentOutOfRangeException(nameof(displayRegion), displayRegion, null)
    };
    /// <inheritdoc />
    public void Senden(IZahlungsabgleichCredentialManager credentials, IList<IZahlungsabgleichZahlungsausgangRequest> requests, IZahlungsabgleichContext context, IZahlungsabgleichAusgangLogger logger)
    {
        // Must run before the loop, because the private Senden uses _client.
        InitializeClient(credentials, context);

        var index = 0;
        foreach (var request in requests)
        {
            // Each request gets its own progress slice from its position. The post-increment gives
            // the first request step 0.
            var requestLogger = logger.CreateProxy(request, ProgressRange.CreateFromSteps(index++, requests.Count));
            try
            {
                // Exceptions are caught per request, so the remaining requests are still sent
                // after one fails.
                var response = Senden(request, requestLogger);
                request.Result.SetSuccess(response);
            }
            catch (Exception ex)
            {
                logger.Error(string.Format(ZahlungResources.AmazonPayKonto_Send_Logging_Error, request), ex);
                request.Result.SetError(ex);
            }
        }

        // Logged even when some requests failed; those failures show only in each request's
        // Result.
        logger.ProgressLog(ZahlungResources.AmazonPayKonto_Send_Logging_SuccessSummary, 100);
    }

    /// <inheritdoc />
    public bool Bearbeiten(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichZahlungsausgang zahlungsausgang, IPaymentRecipientManager recipients, ReceiptInformation receipt, IZahlungsabgleichReferenzTransaktion referenzTransaktion)
    {
        // Editing is delegated to the refund dialog. The credentials, recipients, receipt and
        // reference transaction arguments are not used here.
        return AmazonPayEditRefundController.Run(context.ParentWindow, zahlungsausgang, this);
    }

    /// <inheritdoc />
    public bool Validiere(IZahlungsabgleichZahlungsausgangRequest request, out string reasonText)
    {
        reasonText = string.Empty;
        return true;
    }

    /// <inheritdoc />
    public bool CanHandleTransactionId(string transactionId)
    {
        // Empty or whitespace ids are accepted. Any other id must be longer than 13 characters and
        // contain at least two hyphens: "AAAA-BBBB-CCCC" (14 characters, 2 hyphens) passes, while
        // "AB-CD" fails.
        if (string.IsNullOrWhiteSpace(transactionId))
        {
            return true;
        }

        return transactionId.Length > 13 && transactionId.Count(x => x == '-') >= 2;
    }

    /// <inheritdoc />
    public void Empfangen(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichLogger zaLogger, IZahlungsabgleichTransaktionList transaktionen)
    {
        InitializeClient(credentials, context);

        // Unless extended logging is enabled in the settings, the logger is wrapped in
        // ProductiveLogger.
        var logger = settings.UseExtendedLogging ? zaLogger: new ProductiveLogger(zaLogger);

        logger.ProgressLog(ZahlungResources.AmazonPayKonto_Receive_Logging_GetLastTransaction, 0);

        var lastTransaction = transaktionen.GetLatestTransaction();
        // Resumes from the posting date of the newest transaction already in the list. With none,
        // it starts at midnight seven days ago.
        var start = lastTransaction is not null ? lastTransaction.Buchungsdatum : DateTime.Now.Date.AddDays(-7);
        var end = DateTime.Now;

        // Example: if the newest transaction is 120 days old, start becomes now minus 89 days
        // 23:59.
        if (end - start > _maxDuration)
        {
            start = end - _maxDuration;
        }

        logger.ProgressLog(string.Format(ZahlungResources.AmazonPayKonto_Receive_Logging_Initialize, start, end), 10);

        // Report download fills 0–75 % of progress and conversion fills 75–100 %.
        var settlements = GetSettlementEntries(start, logger.CreateProxy(typeof(AmazonPayKonto), ProgressRange.CreateFromRange(0, 75)));

        var converter = new AmazonPayTransactionConverter(transaktionen);
        converter.AddRange(settlements, logger.CreateProxy(typeof(AmazonPayTransactionConverter), ProgressRange.CreateFromRange(75, 100)));

        logger.ProgressLog(transaktionen.GetStatisticsInfo(), 100);
    }
}
