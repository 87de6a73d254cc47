/*
 * Links one Amazon Pay account to payment reconciliation. Empfangen fetches transactions from a
 * computed start date up to now, and Senden issues refunds for outgoing payments. Both paths
 * create one AmaPayClient on first use and keep it in _MWSClient for later calls. The batch Senden
 * gives each payment its own progress slice. It stamps booking date, user and transaction ID only
 * when the send result carries no message. A refund requires the transaction ID of the matching
 * incoming transaction; editing recipients is not supported.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using melveFen.Forms.Zahlungsabgleich.Interfaces;
    using melveFen.Forms.Zahlungsabgleich.Logging;
    using melveFen.Forms.Zahlungsabgleich.Models;
    using melveFen.Forms.Zahlungsabgleich.Modules.AmaPay;
    using melveFen.Forms.Zahlungsabgleich.Modules.Models;
    using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung;
    using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;
    using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungseingangsliste;
    using prireTec;
    using prireTec.BusinessLayer.Zahlungsabgleich;
    using prireTec.classes.solsaTec;
    using lanvaFen;
    using lanvaFen.Logging;

    internal class AmaPayKonto : ZahlungsabgleichKonto<AmaPayKonto, AmaPayModul>,
        IZahlungsabgleichZahlungseingangKonto, IZahlungsabgleichAuthorisierungKonto, IZahlungsabgleichZahlungsausgangKonto
    {
        private readonly AmaPayBankkontakt _account;
        /// <summary>
        /// Built with the account and the CredentialData current at first use, then reused for the
        /// lifetime of this object.
        /// </summary>
        private AmaPayClient _MWSClient;
        private readonly string _loginMessage;

        public AmaPayKonto(AmaPayModul modul, AmaPayBankkontakt account, ZahlungsabgleichKontoEinstellungen data)
            : base(modul, ZahlungsabgleichModultyp.AmaPay, data)
        {
            this._loginMessage = "Bitte tragen Sie die Anmeldeinformationen in der Verknüpfungsverwaltung ein.";
            // A null account fails construction at once, so every later member can read _account
            // without checks.
            this._account = account ?? throw new ArgumentNullException("Bankkonto konnte nicht ermittelt werden.");
        }

        public void Senden(
            IList<ZahlungsausgangViewModel> zahlungsausganguebersichtViewModels,
            IZahlungsabgleichContext context,
            ZahlungsausgangLogger logger)
        {
            // Zero-based index of the current payment, passed with the list count so each payment
            // gets its own share of the overall progress.
            int progressOffset = 0;
            foreach (var zahlung in zahlungsausganguebersichtViewModels)
            {
                var subLogger = new ZahlungsausgangLogger(logger)
                {
                    ProgressRange = ProgressRange.CreateFromSteps(progressOffset, zahlungsausganguebersichtViewModels.Count),
                    Zahlungsausgang = zahlung
                };

                // The send itself reports within 0 to 80 of the payment's slice, which leaves 90
                // and 100 for the success and completion messages below.
                var innerLogger = new ZahlungsausgangLogger(subLogger)
                {
                    ProgressRange = ProgressRange.CreateFromRange(0, 80),
                };
                zahlung.Sendeergebnis = this.Senden(zahlung, context, innerLogger);

                if (zahlung.Sendeergebnis != null)
                {
                    // A blank Meldung means success. Any text is logged as an error, and the
                    // booking fields stay unchanged.
                    if (string.IsNullOrWhiteSpace(zahlung.Sendeergebnis.Meldung))
                    {
                        subLogger.ProgressLog("Zahlung nach Amazon Pay gesendet", 90);
                        // Stamps the local time and the currently logged-in user as the booking,
                        // together with the ID returned by the refund.
                        zahlung.Buchungsdatum = DateTime.Now;
                        zahlung.Buchungsbenutzer = BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer;
                        zahlung.TransaktionsId = zahlung.Sendeergebnis.TransaktionsId;
                    }
                    else subLogger.Error(zahlung.Sendeergebnis.Meldung);
                }
                else subLogger.Error("Fehler beim Senden (unbekannter Fehler)");

                subLogger.ProgressLog("Abgeschlossen", 100);
                progressOffset++;
            }
        }

        /// <summary>
        /// Refunds a single outgoing payment by referring back to the incoming transaction it
        /// belongs to.
        /// </summary>
        public IZahlungsabgleichSendeergebnis Senden(IZahlungsabgleichZahlungsausgang zahlung, IZahlungsabgleichContext context, lanvaFen.Logging.ILogger logger)
        {
            this._MWSClient = this._MWSClient ?? new AmaPayClient(this, this._account, this.CredentialData);

            // Only the first stored transaction found for the payment's incoming ID is used.
            var zahlungseingang = cylatroZahlungsabgleichumsatzList.FindByZahlungsabgleichUmsatz(zahlung.ZahlungsabgleichUmsatzEingangId).FirstOrDefault();
            var transaktionsId = zahlungseingang != null ? zahlungseingang.cTransaktionID : string.Empty;
            // A missing record and an empty ID are treated alike. A result with a message is
            // returned without calling the client, and the batch loop then logs that message as an
            // error.
            if (string.IsNullOrEmpty(transaktionsId))
            {
                logger.Error("Es kann keine Rückerstattung durchgeführt werden, da keine Transaktions-ID gefunden wurde");
                return new ZahlungsabgleichSendeergebnis()
                {
                    Meldung = "Es kann keine Rückerstattung durchgeführt werden, da keine Transaktions-ID gefunden wurde",
                    TransaktionsId = null
                };
            }

            return this._MWSClient.RefundPayment(zahlung, transaktionsId, logger);
        }

        public bool EmpfaengerBearbeiten(IZahlungsabgleichZahlungsausgang zahlung)
        {
            throw new NotSupportedException();
        }

        public bool NeedOutgoingPaymentsLock { get => false; }

        public override bool NeedsInteractionToReceiveTransactions
        {
            get => false;
        }

        private ILogger ConvertLogger(IZahlungsabgleichLogger zahlungsabgleichLogger)
        {
            // A null logger and a null proxy both end in ArgumentNullException.
            var zahlungLogger = zahlungsabgleichLogger?.CreateProxy(typeof(AmaPayKonto), ProgressRange.Default);
            if (zahlungLogger == null)
                throw new ArgumentNullException(nameof(zahlungsabgleichLogger));

            return zahlungLogger;
        }

        public override string Beschreibung => this._account.Beschreibung;

        public override string Bezeichnung => this._account.Bezeichnung;

        public override string LoginMessage => this._loginMessage;

        public bool HasCredentials => true;

        public IList<IZahlungsabgleichUmsatz> Empfangen(IZahlungsabgleichContext context, IZahlungsabgleichLogger logger)
        {
            this._MWSClient = this._MWSClient ?? new AmaPayClient(this, this._account, this.CredentialData);
            var zahlungLogger = this.ConvertLogger(logger);

            // The module is flagged dirty before fetching starts, so the flag stays set even if
            // the fetch throws.
            ZahlungsabgleichModul.IsDirty = true;
            logger.ProgressLog("Beginne mit dem Abrufen der Umsätze", 0);

            var startDate = this.GetStartDateSinceLastBooking(0, 31);
            var endDate = DateTime.Now;

            logger.ProgressLog($"Rufe Amazon Pay Umsätze vom {startDate} bis {endDate} ab", 10);
            var transactions = this._MWSClient.UmsätzeAbrufen(startDate, logger);

            // A null transaction list prints an empty count and is returned unchanged to the
            // caller.
            logger.ProgressLog($"Umsätze geladen: {transactions?.Count}", 100);
            return transactions;
        }
    }
}
