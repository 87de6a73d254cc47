/*
 * Represents one bank account reached over EBICS, used both to receive statement transactions and
 * to send outgoing payments. Empfangen picks a date window from the newest stored transaction and
 * obtains an adapter from the factory. It then fetches documents in the SEPA, Swiss or SWIFT
 * format chosen in the account settings, converts them into the transaction list and runs
 * blocking, non-booked and duplicate cleanup passes on that list. Senden forwards all requests to
 * the adapter in one call and gives every request the same outcome. Payment editing, validation
 * and the key and custom-command dialogs delegate to shared SEPA controllers, a validator or the
 * owning module.
 */
using System;
using System.Collections.Generic;
using System.Linq;
#nullable enable
using CYLATRO.Entities.dbo.Table;
using System.Windows.Forms;
using CYLATRO.Shared.Extensions;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Client;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Extensions;
using CYLATRO.Framework.Core.Tools.Logging;
using Galvira.EBICS;
using Galvira.Sepa;
using Galvira.Swift;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS
{
    /// <summary>
    /// Implements both the incoming and the outgoing account interfaces, so one instance serves
    /// receiving and sending for the same EBICS account settings.
    /// </summary>
    internal class EbicsKonto : ZahlungsabgleichKontoBase<EbicsKonto, EbicsModul>, IZahlungsabgleichZahlungseingangKonto, IZahlungsabgleichZahlungsausgangKonto
    {
        private readonly EbicsModul _modul;
        private readonly EbicsAccountSettings _settings;
        /// <summary>
        /// One validator instance per account, reused by every Validiere call.
        /// </summary>
        private readonly SepaValidator _validator = new SepaValidator();

        /// <summary>
        /// The identifier given to the base class is the account number when it has non-whitespace
        /// content, otherwise the IBAN; for example, an account info with an empty AcctNo and a set
        /// IBAN is identified by its IBAN.
        /// </summary>
        public EbicsKonto(EbicsModul modul, EbicsAccountSettings settings, EbicsAccountInfo ebicsAccountInfo, ZahlungsabgleichKontoEntity accountEntity) : base(modul, accountEntity, string.IsNullOrWhiteSpace(ebicsAccountInfo.AcctNo) ? ebicsAccountInfo.IBAN : ebicsAccountInfo.AcctNo)
        {
            AccountInfo = ebicsAccountInfo;
            _modul = modul;
            _settings = settings;
        }

        protected override string TypeName => "EBICS";

        public EbicsAccountInfo AccountInfo { get; }

        /// <summary>
        /// Derived from the contact settings on each read; Senden and Empfangen both check it
        /// together with context.CanUseUi before contacting the bank.
        /// </summary>
        public override bool NeedsInteractionToReceiveTransactions => _settings.Contact.NeedsInteractionToReceiveTransactions();

        public override bool CanHandleSepaTransactions => true;

        public bool CanHandleUnboundedTransactions => true;

        /// <summary>
        /// A new adapter is created for each send or receive run, built from the credentials,
        /// context, logger and this account's contact settings.
        /// </summary>
        private EbicsAdapter GetAdapter(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichLogger logger)
        {
            return new EbicsAdapterFactory().Get(credentials, context, _settings.Contact, logger);
        }

        /// <summary>
        /// Selects the document format by the configured fetch method; a value outside the three
        /// handled ones throws ArgumentOutOfRangeException before any download is requested.
        /// </summary>
        private IEnumerable<SepaTransaction> FetchTransactions(EbicsAdapter adapter, DateTime start, DateTime end, IZahlungsabgleichLogger logger)
        {
            return _settings.FetchMethod switch
            {
                EbicsFetchMethod.Swift => FetchSwiftTransactions(adapter, start, end, logger),
                EbicsFetchMethod.Sepa => FetchSepaTransactions(adapter, start, end, logger),
                EbicsFetchMethod.Schweiz => FetchSwissSepaTransactions(adapter, start, end, logger),
                _ => throw new ArgumentOutOfRangeException(nameof(_settings.FetchMethod)),
            };
        }

        /// <summary>
        /// The adapter request methods are called while this method builds its result, but parsing
        /// is deferred through SelectMany until the caller enumerates, as Empfangen does with
        /// ToList.
        /// </summary>
        private IEnumerable<SepaTransaction> FetchSepaTransactions(EbicsAdapter adapter, DateTime start, DateTime end, IZahlungsabgleichLogger logger)
        {
            // The parser is given a copy-constructed AccountInfo for this account and is shared by
            // both document streams in the all-transactions case.
            var parser = new SepaDocumentParser
            {
                CurrentAccount = new AccountInfo(AccountInfo)
            };

            switch (_settings.BookingStatus)
            {
                case SepaTransactionBookingStatus.OnlyBookedTransactions:
                    // Only the booked-only mode turns off non-booked support; the other two modes
                    // enable it because they read non-booked documents.
                    parser.SupportsNonBookedTransactions = false;
                    return adapter.GetSepaBookedTransactions(start, end).SelectMany(document => parser.ParseTransactions(document, logger));
                case SepaTransactionBookingStatus.OnlyNonBookedTransactions:
                    parser.SupportsNonBookedTransactions = true;
                    return adapter.GetSepaNonBookedTransactions(start, end).SelectMany(document => parser.ParseTransactions(document, logger));
                case SepaTransactionBookingStatus.AllTransactions:
                    // In this mode booked results come first and non-booked results are appended
                    // after them, so entries present in both sets stay in the sequence and are
                    // left to the cleanup passes in Empfangen.
                    parser.SupportsNonBookedTransactions = true;

                    // Das erste gefundene Ende, entscheidet, welche Transaktionen möglicherweise doppelt vorhanden sind
                    return adapter
                           .GetSepaBookedTransactions(start, end)
                           .SelectMany(document => parser.ParseTransactions(document, logger))
                           .Concat(adapter.GetSepaNonBookedTransactions(start, end).SelectMany(document => parser.ParseTransactions(document, logger)));
                // Reached only for a booking status outside the three known values.
                default: throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Same structure as the SEPA fetch, but using the Swiss variants of the booked and
        /// non-booked adapter requests.
        /// </summary>
        private IEnumerable<SepaTransaction> FetchSwissSepaTransactions(EbicsAdapter adapter, DateTime start, DateTime end, IZahlungsabgleichLogger logger)
        {
            var parser = new SepaDocumentParser
            {
                CurrentAccount = new AccountInfo(AccountInfo)
            };

            switch (_settings.BookingStatus)
            {
                case SepaTransactionBookingStatus.OnlyBookedTransactions:
                    parser.SupportsNonBookedTransactions = false;
                    return adapter.GetSwissSepaBookedTransactions(start, end).SelectMany(document => parser.ParseTransactions(document, logger));
                case SepaTransactionBookingStatus.OnlyNonBookedTransactions:
                    parser.SupportsNonBookedTransactions = true;
                    return adapter.GetSwissSepaNonBookedTransactions(start, end).SelectMany(document => parser.ParseTransactions(document, logger));
                case SepaTransactionBookingStatus.AllTransactions:
                    parser.SupportsNonBookedTransactions = true;

                    // Das erste gefundene Ende, entscheidet, welche Transaktionen möglicherweise doppelt vorhanden sind
                    return adapter
                           .GetSwissSepaBookedTransactions(start, end)
                           .SelectMany(document => parser.ParseTransactions(document, logger))
                           .Concat(adapter.GetSwissSepaNonBookedTransactions(start, end).SelectMany(document => parser.ParseTransactions(document, logger)));
                default: throw new ArgumentOutOfRangeException();
            }
        }

        private IEnumerable<SepaTransaction> FetchSwiftTransactions(EbicsAdapter adapter, DateTime start, DateTime end, IZahlungsabgleichLogger logger)
        {
            // The SWIFT parser has no booking mode setting; instead each call passes true for
            // documents from the booked request and false for those from the non-booked request,
            // together with this account's info.
            var parser = new SwiftStatementParser();
            switch (_settings.BookingStatus)
            {
                case SepaTransactionBookingStatus.OnlyBookedTransactions:
                    return adapter.GetSwiftBookedTransactions(start, end).SelectMany(document => parser.ParseTransactions(document, AccountInfo, true, logger));
                case SepaTransactionBookingStatus.OnlyNonBookedTransactions:
                    return adapter.GetSwiftNonBookedTransactions(start, end).SelectMany(document => parser.ParseTransactions(document, AccountInfo, false, logger));
                case SepaTransactionBookingStatus.AllTransactions:
                    // Das erste gefundene Ende, entscheidet, welche Transaktionen möglicherweise doppelt vorhanden sind
                    return adapter
                           .GetSwiftBookedTransactions(start, end)
                           .SelectMany(document => parser.ParseTransactions(document, AccountInfo, true, logger))
                           .Concat(adapter.GetSwiftNonBookedTransactions(start, end).SelectMany(document => parser.ParseTransactions(document, AccountInfo, false, logger)));
                default: throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Delegates to the owning module, which receives only the parent window, not this account.
        /// </summary>
        public void EigenerEbicsBefehl(IWin32Window parentForm)
        {
            _modul.EigenerEbicsBefehl(parentForm);
        }

        public void ExportKeyFile(IWin32Window parentForm)
        {
            _modul.ExportKeyFile(parentForm);
        }

        public void Senden(IZahlungsabgleichCredentialManager credentials, IList<IZahlungsabgleichZahlungsausgangRequest> requests, IZahlungsabgleichContext context, IZahlungsabgleichAusgangLogger logger)
        {
            // Debug output follows the account setting; the returned logger replaces the parameter
            // for the rest of the method.
            logger = logger.SetDebug(_settings.UseDebug);

            // Unlike Empfangen, which throws in this case, sending only logs an error and returns,
            // leaving every request result untouched.
            if (NeedsInteractionToReceiveTransactions && !context.CanUseUi)
            {
                logger.Error("Kein Senden möglich im nicht-interaktiven Modus");
                return;
            }

            var adapter = GetAdapter(credentials, context, logger);

            logger.ProgressLog("Zahlungsausgang gestartet...", 10);
            try
            {
                // The whole request list goes to the adapter in one call, with the batch-booking
                // setting. The outcome is all or nothing: success marks every request as
                // successful with an empty text, and any exception marks every request as failed
                // with that same exception.
                adapter.Senden(this, requests, _settings.UseBatchBookings);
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

        /// <summary>
        /// A missing reference transaction opens the normal payment editor; a given one opens the
        /// refund editor with that reference. Both receive this account, and the editor's bool
        /// result is returned.
        /// </summary>
        public bool Bearbeiten(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichZahlungsausgang zahlungsausgang, IPaymentRecipientManager recipients, ReceiptInformation? receipt, IZahlungsabgleichReferenzTransaktion? referenzTransaktion)
        {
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

        /// <summary>
        /// Decided only by the shared SEPA transaction id check, independent of this account's
        /// settings.
        /// </summary>
        public bool CanHandleTransactionId(string transactionId)
        {
            return SepaTransactionIdService.CanHandleTransactionId(transactionId);
        }

        public void Empfangen(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichLogger logger, IZahlungsabgleichTransaktionList transaktionen)
        {
            logger = logger.SetDebug(_settings.UseDebug);

            // A null AccountInfo is logged as an empty list; otherwise Yield wraps it as a
            // one-element sequence.
            logger.Debug(_settings.Contact.LoggingInfo(AccountInfo == null ? new List<EbicsAccountInfo>() : AccountInfo.Yield()));

            // Throwing here stops the receive before any date calculation or bank contact.
            if (NeedsInteractionToReceiveTransactions && !context.CanUseUi)
            {
                // Wir haben kein Abruf-Commit-File, also können wir auch keine Transaktionen empfangen
                throw new InteractionRequiredException();
            }

            logger.ProgressLog("Letzte Zahlung abfragen", 0);

            var trans = transaktionen.GetLatestTransaction();

            // Start is the booking date of the newest stored transaction, or today's date minus
            // seven days when there is none; the next step subtracts another seven. Example: with
            // no stored transactions the window starts fourteen days before today at midnight;
            // with a newest booking on day D it starts at D minus seven.
            var startDatum = (trans?.Buchungsdatum)?? DateTime.Now.Date.AddDays(-7);

            // Wir holen noch 7 Tage vor
            startDatum = startDatum.AddDays(-7);

            // Enddatum: Am Tag des Abrufs
            var endeDatum = DateTime.Now;

            logger.ProgressLog($"Initialisieren gestartet: {startDatum} bis {endeDatum} ", 10);

            // An invalid window is only reported at debug level; the fetch below still runs with
            // the same dates.
            if (!IsValidDateRange(startDatum, endeDatum))
            {
                logger.Debug($"Frage Daten im Zeitraum von {startDatum} bis {endeDatum} ab");
                logger.Debug("Der Zeitraum ist ungültig");
                logger.Debug($"Die zuletzt gefundene Transaktion ({trans?.TransaktionId}) hatte das Buchungsdatum {trans?.Buchungsdatum}");
            }

            var ebicsAdapter = GetAdapter(credentials, context, logger);

            // Hash-List
            var adapter = new SepaTransactionConverter(transaktionen);

            // SEPA-Fragen
            var transactions = FetchTransactions(ebicsAdapter, startDatum, endeDatum, logger).ToList();

            if (!transactions.Any())
            {
                logger.Information("Keine Umsätze verfügbar.");
            }
            else
            {
                adapter.AddRange(transactions);
            }

            // The cleanup passes run in a fixed order, each logging through a proxy mapped to its
            // own slice of progress: blocked removal at 80 to 85, non-booked handling at 85 to 95
            // and duplicate detection at 95 to 100. They run even when no transactions were
            // fetched.
            new RemoveBlockedTransactionManager(transaktionen).Run(logger.CreateProxy(typeof(RemoveBlockedTransactionManager), ProgressRange.CreateFromRange(80, 85)));

            if (_settings.BookingStatus == SepaTransactionBookingStatus.AllTransactions)
            {
                // Runs only in the all-transactions mode, which returns booked and non-booked
                // results together; it receives the widened start date.
                new SepaNonBookedTransactionManager(transaktionen).Run(startDatum, logger.CreateProxy(typeof(SepaNonBookedTransactionManager), ProgressRange.CreateFromRange(85, 95)));
            }

            var rule = new SepaDuplicateTransactionManager(transaktionen, logger.CreateProxy(typeof(SepaDuplicateTransactionManager), ProgressRange.CreateFromRange(95, 100)));
            rule.Run();
        }

        /// <summary>
        /// True when both dates are DateTime.MinValue, or when neither is and start is strictly
        /// earlier than end. Example: equal start and end give false, as does a pair where only one
        /// of the two is MinValue.
        /// </summary>
        private static bool IsValidDateRange(DateTime startDatum, DateTime endeDatum)
        {
            return (startDatum == DateTime.MinValue && endeDatum == DateTime.MinValue) ||
                   (startDatum != DateTime.MinValue && endeDatum != DateTime.MinValue &&
                    startDatum < endeDatum);
        }
    }
}
