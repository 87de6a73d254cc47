/*
 * Connects one bank account over FinTS to payment reconciliation, both to fetch its transactions
 * and to send outgoing transfers. Empfangen and Senden both start by calling InitializeClient,
 * which takes the PIN from the credential manager or, in interactive runs, sets up a secure-vault
 * access handler. Empfangen fetches either SWIFT or SEPA (camt) statements, depending on the
 * settings, into the shared transaction list. It then runs that list through three managers in a
 * fixed order, with each step's progress mapped to its own slice between 10 and 100. Editing and
 * validating outgoing payments are handed to SEPA controllers and a SepaValidator.
 */
using CYLATRO.Entities.dbo.Table;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.Client;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Shared.Extensions;
using Galvira.FinTS;
using Galvira.Swift;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS;

internal sealed class FinTsKonto : ZahlungsabgleichKontoBase<FinTsKonto, FinTsModul>,
    IZahlungsabgleichZahlungseingangKonto,
    IZahlungsabgleichZahlungsausgangKonto
{
    private readonly FinAcctInfo _finAcctInfo;
    private readonly FinTsAccountSettings _settings;
    private readonly SepaValidator _validator = new();

    /// <summary>
    /// Passes the account number from finAcctInfo to the base constructor; the settings and account
    /// info are kept for building clients and parsers later.
    /// </summary>
    public FinTsKonto(FinTsModul modul, FinTsAccountSettings settings, FinAcctInfo finAcctInfo,
        ZahlungsabgleichKontoEntity accountEntity) : base(modul, accountEntity, finAcctInfo.AcctNo)
    {
        _finAcctInfo = finAcctInfo;
        _settings = settings;
    }

    protected override string TypeName => "FinTS";

    public bool HasCredentials => _settings.Contact.HasCredentials();

    public override bool NeedsInteractionToReceiveTransactions => _settings.Contact.NeedsInteractionToReceiveTransactions();

    public override bool CanHandleSepaTransactions => true;

    public bool CanHandleUnboundedTransactions => true;


    /// <summary>
    /// Has three outcomes: a non-empty stored PIN gives a ready client; an empty PIN without UI
    /// throws MissingCredentialsException; otherwise it returns a client with an empty PIN, with a
    /// vault-access handler attached only when nothing is stored and vault access is possible.
    /// </summary>
    private FinTsClient InitializeClient(IZahlungsabgleichCredentialManager credentials,
        IZahlungsabgleichContext context,
        ILogger logger)
    {
        // The return value is kept for the check further down, but the branch here tests the PIN
        // itself, so a stored but empty PIN still falls through to the interactive path.
        var hasCredentials = credentials.TryGet(out var pin);
        if (!string.IsNullOrEmpty(pin))
        {
            return new FinTsClient(_settings.Contact, _finAcctInfo.AcctNo, context, logger)
            {
                UseDebug = _settings.UseDebug,
                UseScripting = _settings.UseScripting,
                UseBatchBookings = _settings.UseBatchBookings,
                Pin = pin
            };
        }

        if (!context.CanUseUi)
            throw new MissingCredentialsException();

        var client = new FinTsClient(_settings.Contact, _finAcctInfo.AcctNo, context, logger)
        {
            UseDebug = _settings.UseDebug,
            UseScripting = _settings.UseScripting,
            UseBatchBookings = _settings.UseBatchBookings,
            // Start with an empty pin
            Pin = string.Empty
        };

        // If credentials exist but the PIN is empty, no handler is attached, and the client keeps
        // the empty PIN.
        if (hasCredentials || !SecureVaultGrantAccessController.IsPossible())
            return client;

        // The handler runs the grant dialog on the event's parent form and then reads the PIN
        // again; if either step fails, the event args are left unchanged.
        client.GrantAccessToSecureVault += (_, e) =>
        {
            if (!SecureVaultGrantAccessController.Run(e.ParentForm) || !credentials.TryGet(out pin))
                return;

            e.Success = true;
            client.Pin = pin;
            e.Secret = pin;
        };

        return client;
    }

    /// <summary>
    /// Booked movements are always added; non-booked ones are added only when
    /// FetchNonBookedTransactions is set.
    /// </summary>
    private void FetchSwiftTransactions(FinTsClient client, IZahlungsabgleichLogger logger,
        IZahlungsabgleichTransaktionList transaktionen, DateTime startDatum, DateTime endeDatum)
    {
        var swiftConverter = new SwiftStatementLineConverter(transaktionen, logger);

        var swiftDateStart = new SwiftDate(startDatum);
        var swiftDateEnd = new SwiftDate(endeDatum);
        var movements = client.GetSwiftMovements(swiftDateStart, swiftDateEnd);

        swiftConverter.AddStatements(movements.GetBooked());
        if (_settings.FetchNonBookedTransactions)
            swiftConverter.AddStatements(movements.GetNonbooked());
    }

    private void FetchSepaTransactions(FinTsClient client, IZahlungsabgleichLogger logger,
        IZahlungsabgleichTransaktionList transaktionen, DateTime startDatum, DateTime endeDatum)
    {
        var sepaConverter = new SepaTransactionConverter(transaktionen);

        var swiftDateStart = new SwiftDate(startDatum);
        var swiftDateEnd = new SwiftDate(endeDatum);
        var camtStatement = client.GetSepaMovements(swiftDateStart, swiftDateEnd);
        var parser = new SepaDocumentParser
        {
            CurrentAccount = new AccountInfo(_finAcctInfo)
        };
        // Booked camt documents are parsed before SupportsNonBookedTransactions is switched on, so
        // that flag affects only the non-booked pass that follows.
        sepaConverter.AddRange(camtStatement.BookedCamts.SelectMany(camt => parser.ParseTransactions(camt, logger)));
        if (!_settings.FetchNonBookedTransactions)
            return;

        parser.SupportsNonBookedTransactions = true;
        sepaConverter.AddRange(camtStatement.NonbookedCamts.SelectMany(camt => parser.ParseTransactions(camt, logger)));
    }

    public void Senden(IZahlungsabgleichCredentialManager credentials,
        IList<IZahlungsabgleichZahlungsausgangRequest> requests,
        IZahlungsabgleichContext context,
        IZahlungsabgleichAusgangLogger logger)
    {
        // Uses the same interaction flag as receiving; in that case it logs an error and returns
        // without setting any request result.
        if (NeedsInteractionToReceiveTransactions && !context.CanUseUi)
        {
            logger.Error("Kein Senden möglich im nicht-interaktiven Modus");
            return;
        }

        logger.ProgressLog("Zahlungsausgang erzeugen");
        // The cast is needed to create a proxy that maps the client's progress into the 10–80
        // slice.
        var client = InitializeClient(credentials, context,
            ((IZahlungsabgleichLogger)logger).CreateProxy(typeof(FinTsKonto), ProgressRange.CreateFromRange(10, 80)));
        // ToList builds every payment before any network call, so all requests go out in one
        // SendPayments call.
        var payments = requests
            .Select(za => new FinTsPaymentInfo(
                za.Data.EmpfaengerName,
                za.Data.EmpfaengerKonto,
                za.Data.EmpfaengerKontozusatz,
                za.Data.Betrag,
                za.Data.Verwendungszweck)).ToList();

        logger.ProgressLog("Zahlungsausgang senden", 10);
        // Success or failure applies to the whole batch: every request gets the same result. A
        // failure is logged and not rethrown, although InitializeClient runs outside this try, so
        // its exceptions still reach the caller.
        try
        {
            client.SendPayments(payments);
            foreach (var request in requests)
            {
                request.Result.SetSuccess(string.Empty);
            }

            logger.ProgressLog("Zahlungsausgang erfolgreich", 100);
        }
        catch (Exception ex)
        {
            foreach (var request in requests)
            {
                request.Result.SetError(ex);
            }

            logger.Error("Fehler beim Senden", ex);
            logger.ProgressLog("Zahlungsausgang fehlgeschlagen", 100);
        }
    }

    public bool Bearbeiten(IZahlungsabgleichCredentialManager credentials,
        IZahlungsabgleichContext context,
        IZahlungsabgleichZahlungsausgang zahlungsausgang,
        IPaymentRecipientManager recipients,
        ReceiptInformation receipt,
        IZahlungsabgleichReferenzTransaktion? referenzTransaktion)
    {
        // Without a reference transaction the payment editor opens; with one, the refund editor
        // opens. The controller's return value is passed through.
        return referenzTransaktion == null
            ? SepaEditPaymentController.Run(context.ParentWindow, zahlungsausgang, recipients, receipt, this)
            : SepaEditRefundController.Run(context.ParentWindow, zahlungsausgang, recipients, receipt,
                referenzTransaktion, this);
    }

    public bool Validiere(IZahlungsabgleichZahlungsausgangRequest request, out string? reasonText)
    {
        return _validator.Validiere(request, out reasonText);
    }

    public bool CanHandleTransactionId(string transactionId)
    {
        return SepaTransactionIdService.CanHandleTransactionId(transactionId);
    }

    public void Empfangen(IZahlungsabgleichCredentialManager credentials,
        IZahlungsabgleichContext context,
        IZahlungsabgleichLogger logger,
        IZahlungsabgleichTransaktionList transaktionen)
    {
        // The null-conditional turns a missing account info into an empty sequence for the logging
        // call.
        logger.Debug(_settings.Contact.LoggingInfo(_finAcctInfo?.Yield() ?? Enumerable.Empty<FinAcctInfo>()));

        logger.ProgressLog("Letzte Zahlung abfragen");
        var latestTransaction = transaktionen.GetLatestTransaction();
        // The fetch window overlaps known data by a week. For example, if the latest booking is
        // ten days old, fetching starts seventeen days back; with no transactions at all, it
        // starts fourteen days before today and ends now.
        var latestDate = latestTransaction?.Buchungsdatum ?? DateTime.Now.Date.AddDays(-7);
        var startDate = latestDate.AddDays(-7);
        var endDate = DateTime.Now;

        logger.ProgressLog($"Initialisieren gestartet: {startDate} bis {endDate} ", 10);
        var client = InitializeClient(credentials, context,
            logger.CreateProxy(typeof(FinTsKonto), ProgressRange.CreateFromRange(10, 80)));
        try
        {
            switch (_settings.FetchMethod)
            {
                case FinTsFetchMethod.Swift:
                    FetchSwiftTransactions(client, logger, transaktionen, startDate, endDate);
                    break;
                case FinTsFetchMethod.Sepa:
                    FetchSepaTransactions(client, logger, transaktionen, startDate, endDate);
                    break;
                // Any fetch method other than Swift or Sepa fails with the value in the message,
                // before any transactions are added.
                default:
                    throw new InvalidOperationException(
                        $"{nameof(FinTsFetchMethod)}: {_settings.FetchMethod}");
            }
        }
        catch (FinTsInvalidCredentialsException)
        {
            // Drops the stored credentials so that a rejected PIN is not reused, then rethrows the
            // original exception unchanged.
            credentials.Invalidate();
            throw;
        }
        catch (SwiftException ex)
        {
            // Wraps the SWIFT error with its code, line and field (or "n/a"), keeping the original
            // as the inner exception.
            throw new Exception($"Swift Error {ex.Code} at line {ex.Line}, field was: {ex.Field?.ToString() ?? "n/a"}", ex);
        }

        // The post-processing is reached only after a successful fetch. Its three steps run in the
        // order blocked, non-booked, duplicates, and their progress slices (80–85, 85–95, 95–100)
        // follow on from the client's 10–80.
        var removeBlockedTransactionManager = new RemoveBlockedTransactionManager(transaktionen);
        removeBlockedTransactionManager.Run(logger.CreateProxy(typeof(RemoveBlockedTransactionManager),
            ProgressRange.CreateFromRange(80, 85)));

        var sepaNonBookedTransactionManager = new SepaNonBookedTransactionManager(transaktionen);
        // Receives startDate, the same lower bound that was used for fetching.
        sepaNonBookedTransactionManager.Run(startDate, logger.CreateProxy(typeof(SepaNonBookedTransactionManager),
            ProgressRange.CreateFromRange(85, 95)));

        // Bereinige die doppelten Transaktionen
        var sepaDuplicateTransactionManager = new SepaDuplicateTransactionManager(transaktionen,
            logger.CreateProxy(typeof(SepaDuplicateTransactionManager), ProgressRange.CreateFromRange(95, 100)));
        sepaDuplicateTransactionManager.Run();

        // Logs the same contact info as the debug line at the start, followed by the statistics of
        // the processed list.
        logger.Information(_settings.Contact.LoggingInfo(_finAcctInfo?.Yield() ?? Enumerable.Empty<FinAcctInfo>()) + ": " + transaktionen.GetStatisticsInfo());
    }
}
