/*
 * Connects one reconciliation account to the Mollie API in both directions: outgoing refund
 * requests are sent, and payments, refunds and chargebacks are read in. Senden, Bearbeiten and
 * Empfangen each call InitializeClient first, because _client is null until then and every private
 * helper goes through it. Empfangen picks a start date and loads the payment methods into a
 * process-wide cache. It then builds a single converter and feeds it the pending refreshes, then
 * payments, refunds and chargebacks, each within its own slice of the progress bar.
 * MollieDeduction reduces a balance transaction to its amount, date and source id.
 */
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.Mollie.Client;
using melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Edit;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;
using Mollie.Api.Models.Balance.Response.BalanceTransaction;
using Mollie.Api.Models.Balance.Response.BalanceTransaction.Specific;
using Mollie.Api.Models.PaymentMethod.Response;
using Mollie.Api.Models.Refund.Request;
using Mollie.Api.Models.Refund.Response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static melveFen.Forms.Zahlungsabgleich.Modules.Mollie.Client.MollieClient;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie
{
    /// <summary>
    /// Immutable value pairing a balance transaction's amount and creation time with the id of the
    /// Mollie object that caused it, so deductions can be matched to payments, refunds or
    /// chargebacks.
    /// </summary>
    struct MollieDeduction
    {
        public readonly global::Mollie.Api.Models.Amount Amount;
        public readonly DateTime CreatedAt;
        public readonly string Identifier;

        public MollieDeduction(global::Mollie.Api.Models.Balance.Response.BalanceTransaction.BalanceTransactionResponse transaction, global::Mollie.Api.Models.Amount amount, DateTime createdAt)
        {
            Amount = amount;
            CreatedAt = createdAt;
            Identifier = ExtractIdentifier(transaction);
        }

        /// <summary>
        /// Captures resolve to the captured payment's PaymentId, so a capture and its payment share
        /// one identifier. Any other balance transaction type yields null, so Identifier may be
        /// null and users must allow for that.
        /// </summary>
        private static string ExtractIdentifier(global::Mollie.Api.Models.Balance.Response.BalanceTransaction.BalanceTransactionResponse transaction)
        {
            switch (transaction)
            {
                case PaymentBalanceTransactionResponse payment:
                    return payment.Context.PaymentId;

                case RefundBalanceTransactionResponse refund:
                    return refund.Context.RefundId;

                case ChargebackBalanceTransactionResponse chargeback:
                    return chargeback.Context.ChargebackId;

                case CaptureBalanceTransactionResponse capture:
                    return capture.Context.PaymentId;

                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Implements both the incoming and the outgoing account interfaces, so the same instance
    /// receives transactions and sends refunds.
    /// </summary>
    internal class MollieKonto : ZahlungsabgleichKontoBase<MollieKonto, MollieModul>, IZahlungsabgleichZahlungseingangKonto, IZahlungsabgleichZahlungsausgangKonto
    {
        protected override string TypeName => "Mollie";

        /// <summary>
        /// Static, so it is filled by the first RefreshPaymentMethodsAsync in the process and then
        /// reused by every instance afterwards, regardless of that instance's settings.
        /// </summary>
        private static Dictionary<string, PaymentMethodResponse> _paymentMethods;

        /// <summary>
        /// Replaced with a fresh client on every Senden, Bearbeiten or Empfangen call, so it always
        /// carries the credentials and context of the current call.
        /// </summary>
        private MollieAuthenticatedClient _client;
        private readonly MollieAccountSettings _settings;

        public MollieKonto(MollieModul modul, MollieAccountSettings settings, ZahlungsabgleichKontoEntity accountEntity)
            : base(modul, accountEntity, null)
        {
            _settings = settings;
        }

        public override bool NeedsInteractionToReceiveTransactions => false;
        public override bool CanHandleSepaTransactions => false;
        public bool CanHandleUnboundedTransactions => false;

        /// <summary>
        /// Sends one refund and returns the refund id Mollie assigned. A missing reference id, an
        /// empty response id or a duplicate call each end in an exception, which the public Senden
        /// records on the request's result.
        /// </summary>
        private string Senden(IZahlungsabgleichZahlungsausgangRequest request, IZahlungsabgleichAusgangLogger logger)
        {
            logger.ProgressLog(string.Format(ZahlungResources.MollieKonto_Logging_SendRefund, request), 0);

            // The reference transaction is the payment being refunded, so without it no API call
            // is made at all.
            if (string.IsNullOrEmpty(request.Data.ReferenzTransaktionId))
            {
                throw new MissingReferenceTransactionIdException(request);
            }

            try
            {
                // Blocking here is tolerated because Senden is reached from the synchronous public
                // Senden. GetResult rethrows the task's own exception, so a repeated refund reaches
                // the DuplicateApiCallException handler below.
                var response = _client.Execute(client =>
                    client.CreateRefundAsync(
                        request.Data.ReferenzTransaktionId,
                        request.Data.Betrag,
                        request.Data.WaehrungIso,
                        request.Data.Verwendungszweck,
                        request.UniqueId,
                        logger
                    )).GetAwaiter().GetResult();
                // A response without an id counts as not sent, even though the call itself
                // returned normally.
                if (string.IsNullOrEmpty(response.Id))
                {
                    logger.Information(string.Format(ZahlungResources.MollieKonto_Logging_SendRefund_UnknownError, request));
                    logger.ProgressLog(string.Format(ZahlungResources.MollieKonto_Logging_SendRefund_NotSent, request), 100);
                    throw new NoRefundResponseException(request);
                }
                logger.Information(string.Format(ZahlungResources.MollieKonto_Logging_SendRefund_Success, request, request.Data.Id));
                logger.ProgressLog(string.Format(ZahlungResources.MollieKonto_Logging_SendRefund_Success, request, request.Data.Id), 100);
                return response.Id;

            }
            catch (DuplicateApiCallException)
            {
                logger.Information(string.Format(ZahlungResources.MollieKonto_Logging_SendRefund_AlreadyRefunded, request));
                logger.ProgressLog(string.Format(ZahlungResources.MollieKonto_Logging_SendRefund_NotSent, request), 100);
                throw new AlreadyRefundedException(request);
            }
        }

        /// <summary>
        /// Loads every payment since startDatum together with its order and hands each one to the
        /// converter, which owns the mapping into reconciliation transactions.
        /// </summary>
        private async Task GetPaymentTransactionsAsync(DateTime startDatum, IZahlungsabgleichLogger logger, MollieTransactionConverter translator)
        {
            logger.ProgressLog(ZahlungResources.MollieKonto_Logging_GetPayments, 0);
            var details = await _client.Execute(client => client.GetPaymentDetailsAsync(startDatum, logger));
            // An empty result only logs. The loop then does nothing, and the success message still
            // reports a count of 0.
            if (!details.Any())
            {
                logger.Information(ZahlungResources.MollieKonto_Logging_GetPayments_EmptyResult);
                logger.ProgressLog(ZahlungResources.MollieKonto_Logging_GetPayments_EmptyResult, 100);
            }

            foreach (var transaction in details)
            {
                translator.Add(transaction.Payment, transaction.Order);
            }

            logger.ProgressLog(string.Format(ZahlungResources.MollieKonto_Logging_GetPayments_Success, details.Count), 100);
        }

        /// <summary>
        /// Same pattern as the payment import, except that each refund is converted together with
        /// its parent payment and order.
        /// </summary>
        private async Task GetRefundTransactionsAsync(DateTime startDatum, IZahlungsabgleichLogger logger, MollieTransactionConverter translator)
        {
            logger.ProgressLog(ZahlungResources.MollieKonto_Logging_GetRefunds, 0);
            List<RefundDetails> details = await _client.Execute(client => client.GetRefundDetailsAsync(startDatum, logger));
            if (!details.Any())
            {
                logger.Information(ZahlungResources.MollieKonto_Logging_GetRefunds_EmptyResult);
                logger.ProgressLog(ZahlungResources.MollieKonto_Logging_GetRefunds_EmptyResult, 100);
            }

            foreach (var transaction in details)
            {
                translator.Add(transaction.Refund, transaction.Payment, transaction.Order);
            }

            logger.ProgressLog(string.Format(ZahlungResources.MollieKonto_Logging_GetRefunds_Success, details.Count), 100);
        }

        /// <summary>
        /// Same pattern again for chargebacks, each passed with the payment and order it belongs
        /// to.
        /// </summary>
        private async Task GetChargebackTransactionsAsync(DateTime startDatum, IZahlungsabgleichLogger logger, MollieTransactionConverter translator)
        {
            logger.ProgressLog(ZahlungResources.MollieKonto_Logging_GetChargebacks, 0);
            List<ChargebackDetails> details = await _client.Execute(client => client.GetChargebackDetailsAsync(startDatum, logger));
            if (!details.Any())
            {
                logger.Information(ZahlungResources.MollieKonto_Logging_GetChargebacks_EmptyResult);
                logger.ProgressLog(ZahlungResources.MollieKonto_Logging_GetChargebacks_EmptyResult, 100);
            }

            foreach (var transaction in details)
            {
                translator.Add(transaction.Chargeback, transaction.Payment, transaction.Order);
            }

            logger.ProgressLog(string.Format(ZahlungResources.MollieKonto_Logging_GetChargebacks_Success, details.Count), 100);
        }

        /// <summary>
        /// Re-reads every pending transaction from the API and updates it in place through the
        /// converter. Each item gets an equal progress slice; for example, with 4 pending items the
        /// third uses step 2 of 4.
        /// </summary>
        private async Task RefreshPendingTransactionsAsync(IZahlungsabgleichLogger logger, List<IZahlungsabgleichTransaktion> transactions, MollieTransactionConverter translator)
        {
            logger.ProgressLog(ZahlungResources.MollieKonto_Logging_RefreshPendingTransactions, 0);
            int idx = 0;
            foreach (var transaction in transactions)
            {
                var subLogger = logger.CreateProxy(ProgressRange.CreateFromSteps(idx, transactions.Count));
                try
                {
                    switch (transaction.Buchungstyp)
                    {
                        case ZahlungsabgleichUmsatzBuchungstyp.Zahlung:
                            var details = await _client.Execute(client => client.GetPaymentDetailAsync(transaction.TransaktionId, subLogger));
                            translator.Refresh(transaction, details.Payment, details.Order);
                            break;
                        // Mollie looks up refunds under their payment, so the parent payment id is
                        // taken from ReferenzTransaktionId and the refund id from TransaktionId.
                        case ZahlungsabgleichUmsatzBuchungstyp.Rückzahlung:
                            string paymentId = transaction.ReferenzTransaktionId;
                            string refundId = transaction.TransaktionId;
                            var refundDetails = await _client.Execute(client => client.GetRefundDetailAsync(paymentId, refundId, logger));
                            translator.Refresh(transaction, refundDetails.Refund, refundDetails.Payment, refundDetails.Order);
                            break;
                        // Chargebacks are left as they are; only payments and refunds are
                        // refreshed.
                        case ZahlungsabgleichUmsatzBuchungstyp.Ruecklastschrift:
                            break;
                    }
                }
                catch (MollieApiNotFoundException ex)
                {
                    subLogger.Warning($"Transaktion {transaction.TransaktionId} konnte nicht aktualisiert werden: {ex.Message}");
                }
                idx++;
            }
            logger.ProgressLog(ZahlungResources.MollieKonto_Logging_RefreshPendingTransactions, 100);
        }

        /// <summary>
        /// Ruft die Payment-Details für die angegebene Zahlungs-ID ab.
        /// </summary>
        /// <param name="paymentId">Die Zahlungs-ID der Mollie Transaktion.</param>
        /// <param name="logger">Der Logger.</param>
        internal Task<PaymentDetails> GetPaymentDetailAsync(string paymentId, IZahlungsabgleichLogger logger)
        {
            return _client.Execute(client => client.GetPaymentDetailAsync(paymentId, logger));
        }

        /// <summary>
        /// Builds the client from the caller's credentials and context, plus the account's sandbox
        /// and extended-logging flags.
        /// </summary>
        private void InitializeClient(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context)
        {
            _client = new MollieAuthenticatedClient(
                credentials,
                context,
                _settings.UseSandbox,
                _settings.ExtendedLogging
            );
        }

        /// <summary>
        /// Once the static cache is filled, it returns immediately, so only the first import in the
        /// process calls the API for payment methods.
        /// </summary>
        private async Task RefreshPaymentMethodsAsync(IZahlungsabgleichLogger logger)
        {
            if (_paymentMethods != null)
            {
                return;
            }

            logger.ProgressLog($"Abrufen der Zahlungsmethoden", 0);
            _paymentMethods = await _client.Execute(client => client.GetPaymentMethodsAsync(logger));
            logger.Information($"Es wurden {_paymentMethods.Count} Zahlungsmethoden abgerufen");
            logger.ProgressLog($"Abrufen der Zahlungsmethoden abgeschlossen: ", 100);
        }

        /// <summary>
        /// Processes requests one after another, each with its own progress slice and proxy logger;
        /// with 3 requests these are steps 0, 1 and 2 of 3. Every exception is caught per request
        /// and stored via SetError, so one failed refund does not stop the rest of the batch.
        /// </summary>
        public void Senden(
            IZahlungsabgleichCredentialManager credentials,
            IList<IZahlungsabgleichZahlungsausgangRequest> requests,
            IZahlungsabgleichContext context,
            IZahlungsabgleichAusgangLogger logger)
        {
            InitializeClient(credentials, context);
            int idx = 0;
            foreach (var requestGrp in requests)
            {
                var subLogger = logger.CreateProxy(requestGrp, ProgressRange.CreateFromSteps(idx++, requests.Count));
                try
                {
                    string id = Senden(requestGrp, subLogger);
                    requestGrp.Result.SetSuccess(id);
                }
                catch(Exception ex)
                {
                    logger.Error(string.Format(ZahlungResources.MollieKonto_Logging_SendTransaction_Error, requestGrp), ex);
                    requestGrp.Result.SetError(ex);
                }
            }
            logger.ProgressLog("Senden abgeschlossen", 100);
        }

        /// <summary>
        /// Initializes the client and opens the refund edit dialog for this outgoing payment,
        /// returning whatever the dialog reports.
        /// </summary>
        public bool Bearbeiten(
           IZahlungsabgleichCredentialManager credentials,
           IZahlungsabgleichContext context,
           IZahlungsabgleichZahlungsausgang zahlungsausgang,
           IPaymentRecipientManager recipients,
           ReceiptInformation receipt,
           IZahlungsabgleichReferenzTransaktion referenzTransaktion)
        {
            InitializeClient(credentials, context);
            return MollieEditRefundController.Run(context.ParentWindow, zahlungsausgang, this);
        }

        /// <summary>
        /// Accepts every request with an empty reason; the only concrete check, the missing
        /// reference id, happens later in the private Senden.
        /// </summary>
        public bool Validiere(IZahlungsabgleichZahlungsausgangRequest request, out string reasonText)
        {
            reasonText = string.Empty;
            return true;
        }

        /// <summary>
        /// Claims an id when it is blank, starts with one of the three Mollie prefixes, or, while
        /// PayPal transactions are not ignored, has a trimmed length of 17 or 19. For example,
        /// "re_x" is accepted, and so is a 17-character id without a prefix, unless
        /// IgnorePayPalTransactions is set.
        /// </summary>
        public bool CanHandleTransactionId(string transactionId)
        {
            if (string.IsNullOrWhiteSpace(transactionId))
            {
                // Unterstützt die Aktualisierung aus der Datenbank
                return true;
            }

            // Schnelle Identifizierung anhand der ID
            if (transactionId.StartsWith("tr_")) { return true; }
            if (transactionId.StartsWith("re_")) { return true; }
            if (transactionId.StartsWith("chb_")) { return true; }

            // Alternativ anahnd der Länge
            if (!_settings.IgnorePayPalTransactions)
            {
                // Only the length check trims. The prefix checks above use the raw string, so "
                // tr_1" fails them and can still match here only by its length.
                var realLength = transactionId.Trim().Length;
                if (realLength == 17) { return true; }
                if (realLength == 19) { return true; }
            }

            return false;
        }

        /// <summary>
        /// Blocking import that fills the transaction list from the API; progress goes 0–10 for
        /// payment methods, 10–25 for pending refreshes, and then three equal slices for payments,
        /// refunds and chargebacks.
        /// </summary>
        public void Empfangen(
            IZahlungsabgleichCredentialManager credentials,
            IZahlungsabgleichContext context,
            IZahlungsabgleichLogger logger,
            IZahlungsabgleichTransaktionList transaktionen)
        {
            InitializeClient(credentials, context);

            logger.ProgressLog(ZahlungResources.MollieKonto_Logging_GetLastTransaction, 0);
            var latestTransaction = transaktionen.GetLatestTransaction();
            // Continues from the booking date of the newest known transaction. With no history, it
            // starts at midnight 14 days ago in live mode, or 365 days ago in the sandbox.
            DateTime startDatum = latestTransaction != null
                ? latestTransaction.Buchungsdatum
                : DateTime.Now.Date.AddDays(_settings.UseSandbox ? -365 : -14);
            // Used only in the progress message; the API calls take just the start date.
            var endDatum = DateTime.Now;
            logger.ProgressLog(string.Format(ZahlungResources.MollieKonto_Logging_Initializing, startDatum, endDatum), 10);

            // Runs the async chain on the thread pool and waits for it, so the synchronous method
            // can block safely. Wait rethrows any failure wrapped in an AggregateException.
            Task.Run(async () =>
            {
                // Payment Methoden abrufen
                await RefreshPaymentMethodsAsync(logger.CreateProxy(ProgressRange.CreateFromRange(0, 10)));

                // Created only after the payment methods are loaded, because the converter is
                // built with that dictionary.
                var translator = new MollieTransactionConverter(transaktionen, _paymentMethods, _settings.IgnorePayPalTransactions);

                // Zuerst die noch ausstehenden Transaktionen abgleichen
                var pendingTransactions = transaktionen.GetPendingTransactions().ToList();
                // Pending transactions are refreshed before new data is read, so updates to
                // existing entries are applied to the list before the converter receives the
                // imports.
                await RefreshPendingTransactionsAsync(logger.CreateProxy(ProgressRange.CreateFromRange(10, 25)), pendingTransactions, translator);

                // Dann den Rest mit der API einlesen
                await GetPaymentTransactionsAsync(startDatum, logger.CreateProxy(ProgressRange.CreateFromRange(25, 50)), translator);
                await GetRefundTransactionsAsync(startDatum, logger.CreateProxy(ProgressRange.CreateFromRange(50, 75)), translator);
                await GetChargebackTransactionsAsync(startDatum, logger.CreateProxy(ProgressRange.CreateFromRange(75, 100)), translator);
            }).Wait();
        }
    }
}
