/*
 * Implements one FinTS bank account that both fetches incoming transactions and sends outgoing
 * payments through a FinTSClient built from the shared FinTSAccountSettings. Empfangen and Senden
 * each build their client through InitializeClient, which takes the PIN from the credential
 * manager or, in an interactive context, starts with an empty PIN that a Secure Vault callback may
 * fill later. Empfangen picks SWIFT or SEPA fetching from the settings' FetchMethod and feeds the
 * converted statements into the transaction list. It then runs blocked-transaction removal,
 * non-booked linking and duplicate removal in that order, each reporting into its own slice of the
 * progress range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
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
using CYLATRO.Shared.Extensions;
using Galvira.FinTS;
using Galvira.Swift;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS
{
    /// <summary>
    /// Kontenimplementation für FinTS.
    /// </summary>
    internal sealed class FinTSKonto : ZahlungsabgleichKontoBase<FinTSKonto, FinTSModul>,
                                       IZahlungsabgleichZahlungseingangKonto,
                                       IZahlungsabgleichZahlungsausgangKonto
    {
        private readonly FinAcctInfo _finAcctInfo;
        /// <summary>
        /// Read each time a client is built or a fetch runs, so changes made to this settings
        /// object affect the next call.
        /// </summary>
        private readonly FinTSAccountSettings _settings;
        private readonly SepaValidator _validator = new SepaValidator();

        /// <summary>
        /// finAcctInfo must not be null, because AcctNo is read for the base constructor before the
        /// body runs; the account number becomes Bezeichnung and the account name becomes
        /// Beschreibung.
        /// </summary>
        public FinTSKonto(FinTSModul modul, FinTSAccountSettings settings, FinAcctInfo finAcctInfo, ZahlungsabgleichKontoEinstellungen kontoEinstellungen)
            : base(modul, kontoEinstellungen, finAcctInfo.AcctNo)
        {
            _finAcctInfo = finAcctInfo;
            _settings = settings;
            Bezeichnung = finAcctInfo.AcctNo;
            Beschreibung = finAcctInfo.AcctName;
        }

        public override string Bezeichnung { get; set; }

        protected override string TypeName => "FinTS";

        public override string Beschreibung { get; set; }

        /// <summary>
        /// Prüft, ob Credentials vorliegen.
        /// </summary>
        public bool HasCredentials => _settings.Contact.HasCredentials();

        /// <summary>
        /// Delegated to the FinTS contact; Senden also uses it to refuse sending in non-interactive
        /// contexts.
        /// </summary>
        public override bool NeedsInteractionToReceiveTransactions => _settings.Contact.NeedsInteractionToReceiveTransactions();

        public override bool CanHandleSepaTransactions => true;

        public bool CanHandleUnboundedTransactions => true;

        private FinTSClient InitializeClient(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, ILogger logger)
        {
            // success is kept separately from pin because a lookup can succeed yet yield an empty
            // PIN; only a failed lookup offers the Secure Vault below.
            bool success = credentials.TryGet(out var pin);

            // With a non-empty PIN the client is fully configured at once, copying the debug,
            // scripting and batch-booking flags from the settings.
            if (!string.IsNullOrEmpty(pin))
            {
                return new FinTSClient(_settings.Contact, _finAcctInfo.AcctNo, context, logger)
                {
                    UseDebug = _settings.UseDebug,
                    UseScripting = _settings.UseScripting,
                    UseBatchBookings = _settings.UseBatchBookings,
                    Pin = pin
                };
            }

            // Without a PIN and without UI, no later step could supply one, so the call fails
            // before any client exists.
            if (!context.CanUseUi)
            {
                // if we don't have a pin and the context is non-interactive, we will not get a PIN
                throw new MissingCredentialsException();
            }

            // The client starts with an empty PIN here; it only gets a real PIN if the vault
            // handler below succeeds.
            var client = new FinTSClient(_settings.Contact, _finAcctInfo.AcctNo, context, logger)
            {
                UseDebug = _settings.UseDebug,
                UseScripting = _settings.UseScripting,
                UseBatchBookings = _settings.UseBatchBookings,
                Pin = string.Empty
            };

            // If we were not successful in finding the PIN (maybe we found one, but it didn't work)
            // We try to give the user a chance to manually access the EXPORT-PIN with the Secure Vault
            if (!success && SecureVaultGrantAccessController.IsPossible())
            {
                // When the client raises this event, the vault dialog is shown; only if it grants
                // access and a second TryGet succeeds are Success, client.Pin and e.Secret set,
                // otherwise the event arguments are left unchanged.
                client.GrantAccessToSecureVault += (sender, e) =>
                {
                    if (SecureVaultGrantAccessController.Run(e.ParentForm))
                    {
                        if (credentials.TryGet(out pin))
                        {
                            e.Success = true;
                            client.Pin = pin;
                            e.Secret = pin;
                        }
                    }
                };
            }

            return client;
        }

        /// <summary>
        /// Booked statements are always added; non-booked statements are added only when
        /// FetchNonBookedTransactions is set.
        /// </summary>
        private void FetchSwiftTransactions(FinTSClient client, IZahlungsabgleichLogger logger, IZahlungsabgleichTransaktionList transaktionen, DateTime startDatum, DateTime endeDatum)
        {
            var converter = new SwiftStatementLineConverter(transaktionen, logger);
            var acctMvmts = client.GetSwiftMovements(new SwiftDate(startDatum), new SwiftDate(endeDatum));
            converter.AddStatements(acctMvmts.GetBooked());
            if (_settings.FetchNonBookedTransactions)
            {
                converter.AddStatements(acctMvmts.GetNonbooked());
            }
        }

        /// <summary>
        /// One parser bound to the current account parses every camt document;
        /// SupportsNonBookedTransactions is switched on only after the booked documents have been
        /// parsed, so it applies to the non-booked documents alone.
        /// </summary>
        private void FetchSepaTransactions(FinTSClient client, IZahlungsabgleichLogger logger, IZahlungsabgleichTransaktionList transaktionen, DateTime startDatum, DateTime endeDatum)
        {
            var converter = new SepaTransactionConverter(transaktionen);
            var sepaMovements = client.GetSepaMovements(new SwiftDate(startDatum), new SwiftDate(endeDatum));
            var parser = new SepaDocumentParser { CurrentAccount = new AccountInfo(_finAcctInfo), };
            converter.AddRange(sepaMovements.BookedCamts.SelectMany(camt => parser.ParseTransactions(camt, logger)));

            if (_settings.FetchNonBookedTransactions)
            {
                parser.SupportsNonBookedTransactions = true;
                converter.AddRange(sepaMovements.NonbookedCamts.SelectMany(camt => parser.ParseTransactions(camt, logger)));
            }
        }

        #region Zahlungsausgang

        public void Senden(IZahlungsabgleichCredentialManager credentials, IList<IZahlungsabgleichZahlungsausgangRequest> requests, IZahlungsabgleichContext context, IZahlungsabgleichAusgangLogger logger)
        {
            // Returns after logging without touching any request's Result, so callers see the
            // requests unchanged rather than marked as failed.
            if (NeedsInteractionToReceiveTransactions && !context.CanUseUi)
            {
                logger.Error("Kein Senden möglich im nicht-interaktiven Modus", null);
                return;
            }

            logger.ProgressLog("Zahlungsausgang erzeugen", 0);
            // Client messages are routed through a proxy logger mapped onto the 10 to 80 part of
            // the progress bar.
            var client = InitializeClient(credentials, context, logger.CreateProxy(typeof(FinTSKonto), ProgressRange.CreateFromRange(10, 80)));
            var paymentInfos = requests.Select(za => new FinTSPaymentInfo(za.Data.EmpfaengerName, za.Data.EmpfaengerKonto, za.Data.EmpfaengerKontozusatz, za.Data.Betrag, za.Data.Verwendungszweck)).ToList();
            logger.ProgressLog("Zahlungsausgang senden", 10);
            try
            {
                // All payments go in a single call, so the outcome is all-or-nothing: success
                // marks every request as successful with empty text, and any exception marks every
                // request with that same exception.
                client.SendPayments(paymentInfos);
                foreach (var request in requests)
                {
                    request.Result.SetSuccess(string.Empty);
                }

                logger.ProgressLog("Zahlungsausgang erfolgreich", 100);
            }
            catch (System.Exception e)
            {
                foreach (var request in requests)
                {
                    request.Result.SetError(e);
                }

                logger.Error("Fehler beim Senden", e);
                logger.ProgressLog("Zahlungsausgang fehlgeschlagen", 100);
            }
        }

        public bool Bearbeiten(IZahlungsabgleichCredentialManager credentials,
                               IZahlungsabgleichContext context,
                               IZahlungsabgleichZahlungsausgang zahlungsausgang,
                               IPaymentRecipientManager recipients,
                               ReceiptInformation receipt,
                               IZahlungsabgleichReferenzTransaktion referenzTransaktion)
        {
            // A missing reference transaction means a new payment is edited; otherwise the refund
            // dialog is opened for that transaction.
            if (referenzTransaktion == null)
            {
                return SepaEditPaymentController.Run(context.ParentWindow, zahlungsausgang, recipients, receipt, this);
            }

            return SepaEditRefundController.Run(context.ParentWindow, zahlungsausgang, recipients, receipt, referenzTransaktion, this);
        }

        public bool Validiere(IZahlungsabgleichZahlungsausgangRequest request, out string reasonText)
        {
            return _validator.Validiere(request, out reasonText);
        }

        #endregion

        /// <summary>
        /// Delegates to the shared SEPA id service, so this account accepts the same transaction-id
        /// format as other SEPA accounts.
        /// </summary>
        public bool CanHandleTransactionId(string transactionId)
        {
            return SepaTransactionIdService.CanHandleTransactionId(transactionId);
        }

        #region Zahlungseingang

        public void Empfangen(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichLogger logger, IZahlungsabgleichTransaktionList transaktionen)
        {
            logger.Debug(_settings.Contact.LoggingInfo(_finAcctInfo?.Yield() ?? new List<FinAcctInfo>()));
            logger.ProgressLog("Letzte Zahlung abfragen", 0);
            var latestTransaction = transaktionen.GetLatestTransaction();
            // The window overlaps already stored data by a week: if the latest transaction was
            // booked on the 10th, fetching starts on the 3rd; with no transactions and today being
            // the 20th, it starts on the 6th (today minus 14 days).
            var startDatum = (latestTransaction?.Buchungsdatum ?? DateTime.Now.Date.AddDays(-7)).AddDays(-7);
            var endeDatum = DateTime.Now;
            logger.ProgressLog($"Initialisieren gestartet: {startDatum} bis {endeDatum} ", 10);

            // Created outside the try, so a MissingCredentialsException from InitializeClient
            // reaches the caller unchanged and never triggers credential invalidation.
            var client = InitializeClient(credentials, context, logger.CreateProxy(typeof(FinTSKonto), ProgressRange.CreateFromRange(10, 80)));

            try
            {
                switch (_settings.FetchMethod)
                {
                    case FinTsFetchMethod.Swift:
                        FetchSwiftTransactions(client, logger, transaktionen, startDatum, endeDatum);
                        break;
                    case FinTsFetchMethod.Sepa:
                        FetchSepaTransactions(client, logger, transaktionen, startDatum, endeDatum);
                        break;
                    // Any FetchMethod value other than the two handled ones stops the fetch before
                    // anything is added to the list.
                    default: throw new System.InvalidOperationException(nameof(FinTsFetchMethod) + ": " + _settings.FetchMethod);
                }
            }
            catch (FinTSInvalidCredentialsException)
            {
                // Rejected credentials are invalidated in the credential manager before the
                // original exception propagates.
                credentials.Invalidate();
                throw;
            }
            catch (SwiftException sweiftException)
            {
                // Rewraps SWIFT parse errors with their code, line and field ("n/a" when the field
                // is null), keeping the original as inner exception.
                throw new System.Exception($@"Swift Error {sweiftException.Code} at line {sweiftException.Line}, field was: {sweiftException.Field?.ToString() ?? "n/a"}", sweiftException);
            }

            // Prüfe und entferne blockierte Transaktionen
            var blockedTransactionManager = new RemoveBlockedTransactionManager(transaktionen);
            // The post-processing steps run only after a fetch without exceptions, on the full
            // transaction list including the overlapping week.
            blockedTransactionManager.Run(logger.CreateProxy(typeof(RemoveBlockedTransactionManager), ProgressRange.CreateFromRange(80, 85)));

            // Verknüpfe nicht-gebuchte Transaktionen miteinander
            var nonBookedTransactionManager = new SepaNonBookedTransactionManager(transaktionen);
            // Receives the same start date that bounded the fetch.
            nonBookedTransactionManager.Run(startDatum, logger.CreateProxy(typeof(SepaNonBookedTransactionManager), ProgressRange.CreateFromRange(85, 95)));

            // Hier nach doppelten Transaktionslinks in der Datenbank schauen / Duplikate entfernen
            var duplicateTransactionManager = new SepaDuplicateTransactionManager(transaktionen, logger.CreateProxy(typeof(SepaDuplicateTransactionManager), ProgressRange.CreateFromRange(95, 100)));
            // Runs last, after blocked transactions have been removed and non-booked ones linked.
            duplicateTransactionManager.Run();

            // Logs the contact and account info together with the list's statistics after all
            // processing steps have finished.
            logger.Information(_settings.Contact.LoggingInfo(_finAcctInfo?.Yield() ?? new List<FinAcctInfo>()) + ": " + transaktionen.GetStatisticsInfo());
        }

        #endregion
    }
}
