using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.FinTS.Extensions;
using melveFen.Forms.Zahlungsabgleich.Modules.FinTS.ViewModels;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;
using CYLATRO.Shared.Extensions;
using Galvira.FinTS;
using lanvaFen.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS.Models
{
    /// <summary>
    /// One FinTS bank account. It can receive transactions, send outgoing payments and provides
    /// authorization.
    /// </summary>
    internal class FinTSKonto : ZahlungsabgleichKonto<FinTSKonto, FinTSController>, IZahlungsabgleichZahlungseingangKonto,
        IZahlungsabgleichZahlungsausgangKonto, IZahlungsabgleichAuthorisierungKonto
    {
        /// <summary>
        /// Verbindungspartner der Bank die alle Möglichkeiten der Abfragen und der Authentifizierung enthält. 
        /// </summary>
        private readonly FinAcctInfo _finAcctInfo;
        private readonly FinContact _finContact;
        private readonly Dictionary<IZahlungsabgleichZahlungsausgang, IZahlungsabgleichSendeergebnis> _sendeergebnisse;
        private readonly string _finAcctInfoIdentifikation;

        /// <summary>
        /// Konstruktor für einen Bankzugang der für FinTS verwendet wird. 
        /// </summary>
        /// <param name="finContact">Verbindungsliste. Enthält alle Mechanismen (Sicherheitsfunktionen, Liste der Banken, etc.) sowie der Status der Verbindung. Der Status ist Zugriffsgesperrt, Zugriff angebunden und die Synchronisation wurde erfolgreich abgeschlossen.</param>
        /// <param name="finAcctInfo">Liste der von der Bank erlaubten Konten und Kontoinformationen. Nach der Synchronisation ist diese Liste auch gesetzt.</param>
        /// <param name="finTsData">Informationen für FinTS die wir speichern. Bis auf den Standard IdentifikationsKey sind die Daten alle verschlüsselt. Die Schlüssel des Anwendungsbenutzers werden für die Schlüssel verwendet</param>
        /// <param name="modul">Bindeglied für den jeweils verwendeten Bankdienst. FinTS in diesem Fall.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinTSKonto(FinTSController modul, FinContact finContact, FinAcctInfo finAcctInfo, ZahlungsabgleichKontoEinstellungen finTsData) : base(modul, ZahlungsabgleichModultyp.FinTS, finTsData)
        {
            _sendeergebnisse = new Dictionary<IZahlungsabgleichZahlungsausgang, IZahlungsabgleichSendeergebnis>();
            _finContact = finContact;
            _finAcctInfo = finAcctInfo;
            // The account number is copied once at construction, so Identifikation stays the same
            // even if _finAcctInfo changes later.
            _finAcctInfoIdentifikation = finAcctInfo.AcctNo;
        }

        /// <summary>
        /// Überschreibt die Bezeichnung aus der Datenbank mit der aus der Authorisierung.
        /// </summary>
        public override string Bezeichnung => _finAcctInfo.AcctNo;

        /// <summary>
        /// Identifikation des Kontos. String mit dem das Konto identifiziert wird. Bei FinTS ist das die AcctNo. 
        /// </summary>
        public override string Identifikation => _finAcctInfoIdentifikation;

        /// <summary>
        /// Überschreibt die Beschreibung aus der Datenbank mit der aus der Authorisierung.
        /// </summary>
        public override string Beschreibung => _finAcctInfo.AcctName;

        /// <summary>
        /// Kontaktinformationen des Kontos. Ob für den Empfang von Kontoinformationen die Antwort der Bank einen speziellen SecurityType erhält. Wenn das der Fall wird beim Empfang von SEPA Kontodaten eine extra TAN verlangt. 
        /// Bei PinTAN ist das auch definiert. 
        /// </summary>
        public bool NeedOutgoingPaymentsLock => _finContact.IsRDH && _finContact.SecurityMediaType != FinSecurityMediaType.File;

        /// <summary>
        /// HasCredentials is an extension on the contact; its rule is defined there.
        /// </summary>
        public bool HasCredentials => _finContact.HasCredentials();

        /// <summary>
        /// Wir benötigen unter bestimmten Umständen bei FinTS eine Interaktion, um die Zahlungen abzurufen.
        /// Bei der PinTAN ist das der Fall wenn wir einen Chip TAN best. Verfahren haben.
        /// Bei der UDF wenn wir von der Bank mitgeteilt bekommt, das wir bei Account Informationen (SEPA) eine TAN benötigen. 
        /// </summary>
        public override bool NeedsInteractionToReceiveTransactions => _finContact.NeedsInteractionToReceiveTransactions();

        /// <summary>
        /// Hier werden alle Zahlungen an die Bank gesendet die an die Bank gesendet werden müssen. 
        /// Die TransaktionsId aus dem IZahlungsabgleichSendeergebnis wird an jedem Zahlungsausgang gespeichert. 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Senden(IList<ZahlungsausgangViewModel> zahlungsausganguebersichtViewModels, IZahlungsabgleichContext context, ZahlungsausgangLogger logger)
        {
            // Sending is refused when interaction is needed but the context cannot show UI. This
            // is only logged, nothing is thrown, so the caller gets no signal of failure.
            if (NeedsInteractionToReceiveTransactions && !context.CanUseUi)
            {
                logger.Error(ZahlungResources.FinTSKonto_Senden_Kein_Senden_möglich_im_nicht_interaktiven_Modus);
                return;
            }

            logger.ProgressLog(ZahlungResources.FinTSKonto_Senden_Zahlungsausgang_gestartet___, 10);

            // Datenbankstatus setzen.
            ZahlungsabgleichModul.IsDirty = true;

            // The sender logs through a proxy whose progress is mapped into 15 to 80. Together
            // with the steps logged here, overall progress runs 10, 15 to 80, 90, 100.
            var logProxy = new ZahlungsausgangLogger(logger)
            {
                ProgressRange = ProgressRange.CreateFromRange(15, 80)
            };

            // Ausführung und Statusabfrage.
            var sendeergebnis = new FinTSGalviraSenden(_finContact, _finAcctInfo, CredentialData, context, logProxy)
                .Senden(zahlungsausganguebersichtViewModels.OfType<IZahlungsabgleichZahlungsausgang>().ToList());

            // Keine Kommunikation mit der Bank möglich oder AccountInfo war nicht setzt.
            if (sendeergebnis == null)
            {
                // A null result means no bank communication took place; no payment is marked as
                // booked.
                logger.Error(ZahlungResources.FinTSKonto_Senden_Zahlungsausgang_konnte_nicht_gesendet_werden__Kein_Sendeergebnis_);
                return;
            }

            // Wir haben ein Sendeergebnis aber einen Error?
            if (!string.IsNullOrWhiteSpace(sendeergebnis.Meldung))
            {
                // A non-empty message counts as failure, even when a transaction id is present.
                // Nothing is saved in that case.
                logger.Error(sendeergebnis.Meldung);
                return;
            }

            logger.ProgressLog(ZahlungResources.FinTSKonto_Senden_Speichere_Ergebnis, 90);

            // All payments in one batch get the same timestamp and user, taken once before the
            // loop.
            var currentDate = DateTime.Now;
            var userId = BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer;

            // Wir haben ein Ergebnis und können Daten als Benutzer setzen. Jede Zeile ist aber ein eigener Datenbankvorgang. 
            foreach (var zahlungsausguebersichtViewModel in zahlungsausganguebersichtViewModels)
            {
                // Each row is saved on its own, with no shared transaction. If a save fails
                // partway, the earlier rows stay booked and the later ones do not.
                var ausgang = cylatroZahlungsabgleichausgangBase.CreateForUpdate(zahlungsausguebersichtViewModel.ZahlungsabgleichAusgangId);
                ausgang.dBuchungsdatum = currentDate;
                ausgang.kBuchungsbenutzer = userId;
                // The whole batch shares one transaction id. A missing id is stored as an empty
                // string, not as null.
                ausgang.cTransaktionID = sendeergebnis.TransaktionsId ?? string.Empty;
                ausgang.Save();
            }

            logger.ProgressLog(ZahlungResources.FinTSKonto_Senden_Zahlungsausgang_erfolgreich, 100);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EmpfaengerBearbeiten(IZahlungsabgleichZahlungsausgang ausgang)
        {
            // The dialog edits the payment directly through the view model. Cancelling returns
            // false, but changes already typed into the payment are not rolled back here.
            using var form = new FinTSEmpfaengerForm();
            form.DataSource = new FinTSEmpfaengerViewModel(ausgang);
            return form.ShowDialog(CppConnector.Instance.MainWindow) == DialogResult.OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<IZahlungsabgleichUmsatz>? Empfangen(IZahlungsabgleichContext context, IZahlungsabgleichLogger logger)
        {
            // A null _finAcctInfo is logged as an empty account list.
            logger.Debug(_finContact.LoggingInfo(_finAcctInfo?.Yield() ?? new List<FinAcctInfo>()));

            // Datenbankstatus setzen.
            ZahlungsabgleichModul.IsDirty = true;

            logger.ProgressLog(ZahlungResources.FinTSKonto_Empfangen_Letzte_Zahlung_abfragen, 0);
            // The start date is derived from the last booking; the meaning of the arguments 7 and
            // 14 is defined in GetStartDateSinceLastBooking.
            var startDate = this.GetStartDateSinceLastBooking(7, 14);
            var endDate = DateTime.Now;
            logger.ProgressLog(string.Format(ZahlungResources.FinTSKonto_Empfangen_Initialisieren_gestartet___0__bis__1__, startDate, endDate), 10);
            var empfangen = new FinTSGalviraEmpfangen(this, _finContact, _finAcctInfo, CredentialData, context, VorgemerkteUmsatzeAbholen, logger.CreateProxy(typeof(FinTSKonto))).Empfangen(startDate, endDate);
            // A null result is logged as zero transactions, but null is still returned to the
            // caller.
            logger.Information(string.Format(ZahlungResources.FinTSKonto_Empfangen__0___Es_wurden__1__Umsätze_abgerufen_, _finContact.LoggingInfo(_finAcctInfo?.Yield() ?? new List<FinAcctInfo>()), empfangen?.Count ?? 0 ));
            return empfangen;
        }
    }
}
