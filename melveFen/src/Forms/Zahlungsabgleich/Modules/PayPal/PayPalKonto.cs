using System;
using System.Collections.Generic;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.ClientSoapApi;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Edit;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal;

/// <summary>
/// Zahlungsabgleichskonto für das PayPal-Modul: holt die Transaktionen über die SOAP-Schnittstelle und sendet
/// Erstattungen an die bezahlte Transaktion zurück.
/// </summary>
internal sealed class PayPalKonto(
    PayPalModul modul,
    PayPalAccountSettings settings,
    ZahlungsabgleichKontoEntity accountEntity)
    : ZahlungsabgleichKontoBase<PayPalKonto, PayPalModul>(modul, accountEntity), IZahlungsabgleichZahlungseingangKonto, IZahlungsabgleichZahlungsausgangKonto
{
    /// <inheritdoc />
    protected override string TypeName => @"PayPal";

    /// <inheritdoc />
    public override bool NeedsInteractionToReceiveTransactions => false;

    /// <inheritdoc />
    public override bool CanHandleSepaTransactions => false;

    /// <summary>
    /// Eine Erstattung braucht die bezahlte Transaktion, auf die sie zurückgeht.
    /// </summary>
    public bool CanHandleUnboundedTransactions => false;

    /// <summary>
    /// The client reads the password from the credential manager and may ask for it again when PayPal rejects it.
    /// </summary>
    private PayPalClientSoap CreateClient(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context)
    {
        return new PayPalClientSoap(credentials, context, settings.UseSandbox, settings.Username, null, settings.Signature, settings.ExtendedLogging, true);
    }

    /// <inheritdoc />
    public void Empfangen(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichLogger logger, IZahlungsabgleichTransaktionList transaktionen)
    {
        logger.ProgressLog(ZahlungResources.PayPalKonto_Empfangen_Letzte_Zahlung_abfragen, 0);

        // From the newest known booking on (it may come again and is then merged), else the last 14 days.
        var latestTransaction = transaktionen.GetLatestTransaction();
        var start = latestTransaction is not null ? latestTransaction.Buchungsdatum : DateTime.Now.Date.AddDays(-14);
        var end = DateTime.Now;

        logger.ProgressLog(string.Format(ZahlungResources.PayPalKonto_Empfangen_Initialisieren_gestartet___0__bis__1__, start, end), 10);

        var client = CreateClient(credentials, context);
        var converter = new PayPalSoapTransactionConverter(transaktionen, settings.IgnoreMollieTransactions);
        foreach (var paymentTransaction in client.SearchTransactions(start, end, logger))
        {
            // Details that could not be fetched are logged by the client; the transaction comes again next time.
            var details = client.GetTransactionDetails(paymentTransaction, logger);
            if (details is not null)
            {
                converter.Add(paymentTransaction, details, logger);
            }
        }

        logger.ProgressLog(transaktionen.GetStatisticsInfo(), 100);
    }

    /// <inheritdoc />
    public void Senden(IZahlungsabgleichCredentialManager credentials, IList<IZahlungsabgleichZahlungsausgangRequest> requests, IZahlungsabgleichContext context, IZahlungsabgleichAusgangLogger logger)
    {
        var client = CreateClient(credentials, context);

        var index = 0;
        foreach (var request in requests)
        {
            var requestLogger = logger.CreateProxy(request, ProgressRange.CreateFromSteps(index++, requests.Count));
            // A failed refund is kept on its request; the others are still sent.
            try
            {
                if (string.IsNullOrEmpty(request.Data.ReferenzTransaktionId))
                {
                    throw new Exceptions.MissingReferenceTransactionIdException(request);
                }

                var refundId = client.RefundPayment(request, context, requestLogger);
                requestLogger.ProgressLog(ZahlungResources.PayPalKonto_Senden_Speichere_Ergebnis, 100);
                request.Result.SetSuccess(refundId);
            }
            catch (Exception ex)
            {
                logger.Error(ZahlungResources.PayPalKonto_Senden_Zahlungsausgang_konnte_nicht_gesendet_werden_, ex);
                request.Result.SetError(ex);
            }
        }

        logger.ProgressLog(ZahlungResources.PayPalKonto_Senden_Senden_abgeschlossen, 100);
    }

    /// <inheritdoc />
    public bool Bearbeiten(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichZahlungsausgang zahlungsausgang, IPaymentRecipientManager recipients, ReceiptInformation receipt, IZahlungsabgleichReferenzTransaktion referenzTransaktion)
    {
        return PayPalEditRefundController.Run(context.ParentWindow, zahlungsausgang, this);
    }

    /// <inheritdoc />
    public bool Validiere(IZahlungsabgleichZahlungsausgangRequest request, out string reasonText)
    {
        reasonText = string.Empty;
        return true;
    }

    /// <summary>
    /// PayPal's transaction ids have 17 or 19 characters (the lengths by which the Mollie account tells PayPal's
    /// from its own); an empty id is a row read back from the database.
    /// </summary>
    public bool CanHandleTransactionId(string transactionId)
    {
        if (string.IsNullOrWhiteSpace(transactionId))
        {
            return true;
        }

        var length = transactionId.Trim().Length;
        return length == 17 || length == 19;
    }
}
