/*
 * Serves the single XS2A account for payment reconciliation, both fetching incoming bookings and
 * sending outgoing payments. Each operation first marks the module dirty, then builds a fresh
 * `Xs2aClient` from the account settings with a SEPA parser and builder. Receiving computes a
 * start date from the newest known booking, fetches from the bank, converts the result into the
 * transaction list and finally strips blocked transactions. Sending treats the whole batch as one
 * unit: every request succeeds together or gets the same error. Editing opens either the payment
 * dialog or the refund dialog.
 */
#nullable enable

using System;
using System.Collections.Generic;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.Client;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A;

internal sealed class Xs2aKonto : ZahlungsabgleichKontoBase<Xs2aKonto, Xs2aModul>, IZahlungsabgleichZahlungseingangKonto, IZahlungsabgleichZahlungsausgangKonto
{
    private readonly Xs2aAccountSettings _settings;
    private readonly SepaValidator _validator = new ();

    public bool CanHandleUnboundedTransactions => true;

    public Xs2aKonto(Xs2aModul modul, Xs2aAccountSettings settings, ZahlungsabgleichKontoEntity accountEntity)
        : base(modul, accountEntity, null)
    {
        this._settings = settings;
    }

    protected override string TypeName => "XS2A";
    public override bool NeedsInteractionToReceiveTransactions => false;
    /// <summary>
    /// Only a `Girokonto` handles SEPA transactions; credit-card accounts do not.
    /// </summary>
    public override bool CanHandleSepaTransactions => this._settings.AccountType == Xs2aKontotyp.Girokonto;

    /// <summary>
    /// Accounts of different types never match. A `Girokonto` is compared by IBAN, and any other
    /// type by card number. Example: two `Kreditkarte` accounts with the same card number are equal
    /// even when their IBANs differ.
    /// </summary>
    protected override bool IsAccountEqual(Xs2aKonto other)
    {
        if (this._settings.AccountType == other._settings.AccountType)
        {
            return this._settings.AccountType switch
            {
                Xs2aKontotyp.Girokonto => string.Equals(this._settings.IBAN, other._settings.IBAN),
                _ => string.Equals(this._settings.CreditCardNumber, other._settings.CreditCardNumber),
            };
        }

        return false;
    }

    public void Senden(IZahlungsabgleichCredentialManager credentials, IList<IZahlungsabgleichZahlungsausgangRequest> requests, IZahlungsabgleichContext context, IZahlungsabgleichAusgangLogger logger)
    {
        // Set before the client is built, so it is already set if sending later throws.
        this.Modul.IsDirty = true;

        var client = new Xs2aClient(
            this._settings,
            new SepaDocumentParser(),
            new SepaDocumentBuilder());

        logger.ProgressLog("Zahlungsausgang senden", 10);

        try
        {
            // The entity's `Inhaber` is passed to the client along with the requests.
            client.SendPayments(credentials, context, requests, AccountEntity.Inhaber, logger);
            foreach (var request in requests)
            {
                // Each request is marked with an empty success text, because there is only one
                // call for the whole batch.
                request.Result.SetSuccess(string.Empty);
            }

            logger.ProgressLog("Zahlungsausgang erfolgreich", 100);
        }
        catch (Exception ex)
        {
            foreach (var request in requests)
            {
                // The same exception is attached to every request, since it cannot be traced to a
                // single request.
                request.Result.SetError(ex);
            }

            logger.Error("Fehler beim Senden", ex);
            logger.ProgressLog("Zahlungsausgang fehlgeschlagen", 100);
        }
    }

    public bool Bearbeiten(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichZahlungsausgang zahlungsausgang, IPaymentRecipientManager recipients, ReceiptInformation receipt, IZahlungsabgleichReferenzTransaktion? referenzTransaktion)
    {
        // With no reference transaction this is a new payment. Otherwise a refund dialog opens for
        // the referenced transaction. The dialog's bool result is returned.
        if (referenzTransaktion == null)
        {
            return SepaEditPaymentController.Run(context.ParentWindow, zahlungsausgang, recipients, receipt, this);
        }

        return SepaEditRefundController.Run(context.ParentWindow, zahlungsausgang, recipients, receipt, referenzTransaktion, this);
    }

    public bool Validiere(IZahlungsabgleichZahlungsausgangRequest request, out string reasonText)
    {
        return this._validator.Validiere(request, out reasonText);
    }

    public bool CanHandleTransactionId(string transactionId) => SepaTransactionIdService.CanHandleTransactionId(transactionId);

    public void Empfangen(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichLogger logger, IZahlungsabgleichTransaktionList transaktionen)
    {
        this.Modul.IsDirty = true;

        logger.ProgressLog("Letzte Zahlung abfragen", 5);
        var latestTransaction = transaktionen.GetLatestTransaction();
        // Example: latest booking on 10 March gives a start date of 3 March. With no bookings and
        // today being 15 May, the start is 15 April, which becomes 8 April.
        var startDate = latestTransaction?.Buchungsdatum ?? DateTime.Now.Date.AddMonths(-1);

        // from latest received transaction or one month during first try
        startDate = startDate.AddDays(-7);

        logger.ProgressLog("Buchungen abfragen", 10);
        var client = new Xs2aClient(
            this._settings,
            new SepaDocumentParser(),
            new SepaDocumentBuilder());

        // The proxy logger maps the client's progress into the 10 to 90 range of the overall bar.
        var sepaTransactions = client.GetPayments(
            startDate,
            credentials,
            context,
            logger.CreateProxy(ProgressRange.CreateFromRange(10, 90)));

        logger.ProgressLog("Buchungen übernehmen", 90);
        var converter = new SepaTransactionConverter(transaktionen);
        // The converter writes the fetched bookings into `transaktionen`.
        converter.AddRange(sepaTransactions);

        var forRemover = new RemoveBlockedTransactionManager(transaktionen);
        // Runs after adding, so blocked transactions among the newly fetched ones are removed too.
        // It reports within 95 to 100.
        forRemover.Run(logger.CreateProxy(typeof(RemoveBlockedTransactionManager), ProgressRange.CreateFromRange(95, 100)));

        logger.Information(transaktionen.GetStatisticsInfo());
        logger.ProgressLog("XS2A Umsatzabruf abgeschlossen", 100);
        logger.Information("XS2A Umsatzabruf abgeschlossen");
    }
}
