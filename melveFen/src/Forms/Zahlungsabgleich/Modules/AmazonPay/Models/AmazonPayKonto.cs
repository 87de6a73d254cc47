/*
 * Connects one AmazonPay account to payment reconciliation. It fetches incoming transactions and
 * sends refunds for outgoing payments. Both paths create an AmazonPayClientWawi on first use, from
 * the account and CredentialData, and then reuse it. A refund first looks up the original incoming
 * transaction to get its capture ID, then calls the client. The batch Senden runs each payment
 * through that refund path, stores the returned transaction ID and booking data, and reports
 * progress per payment. Empfangen fetches transactions from a start date derived from the last
 * booking up to now.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;
using lanvaFen.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Models;

internal class
    AmazonPayKonto : ZahlungsabgleichKonto<AmazonPayKonto, AmazonPayModul>, IZahlungsabgleichZahlungseingangKonto,
        IZahlungsabgleichKonto, INotifyPropertyChanged, IZahlungsabgleichAuthorisierungKonto,
        IZahlungsabgleichZahlungsausgangKonto
{
    /// <summary>
    /// Must not be null; the constructor throws ArgumentNullException otherwise. Supplies the
    /// description, the name and the client's account data.
    /// </summary>
    private readonly AmazonPayBankkontakt _account;
    private readonly string _loginMessage;
    /// <summary>
    /// Created on the first call to Senden or Empfangen, then shared by both.
    /// </summary>
    private AmazonPayClientWawi _client;

    public AmazonPayKonto(AmazonPayModul modul, AmazonPayBankkontakt account,
        ZahlungsabgleichKontoEinstellungen data)
        : base(modul, ZahlungsabgleichModultyp.AmazonPay, data)
    {
        _loginMessage = ZahlungResources.AmazonPayKonto_LoginMessage_Bitte_geben_Sie_den_Secret_Key_für_Ihren_AmaPay_Zugang_ein_;
        _account = account ?? throw new ArgumentNullException(nameof(account));
    }

    public override string LoginMessage => _loginMessage;

    public bool NeedOutgoingPaymentsLock => false;
    public override bool NeedsInteractionToReceiveTransactions => false;

    public override string Beschreibung => _account.Beschreibung;

    public override string Bezeichnung => _account.Bezeichnung;
    public bool HasCredentials => true;

    public IZahlungsabgleichSendeergebnis Senden(IZahlungsabgleichZahlungsausgang zahlung,
        IZahlungsabgleichContext context, ILogger logger)
    {
        if (_client == null)
        {
            _client = new AmazonPayClientWawi(this, _account, CredentialData);
        }

        // The capture ID is taken from the first reconciliation transaction that matches the
        // payment's incoming transaction ID. If there is no match, or the ID is empty, no request
        // is made.
        var incomingTransaction = cylatroZahlungsabgleichumsatzList.FindByZahlungsabgleichUmsatz(zahlung.ZahlungsabgleichUmsatzEingangId)
            .FirstOrDefault();
        var captureID = incomingTransaction?.cTransaktionID ?? string.Empty;
        if (string.IsNullOrEmpty(captureID))
        {
            logger.Error(ZahlungResources.AmazonPayKonto_Senden_Fehlende_CaptureId_in_der_Ursprungszahlung);
            // A result with a message and a null TransaktionsId is treated by the batch Senden as
            // a failure and logged as an error.
            return new ZahlungsabgleichSendeergebnis
            {
                Meldung = ZahlungResources.AmazonPayKonto_Senden_Fehlende_CaptureId_in_der_Ursprungszahlung,
                TransaktionsId = null
            };
        }

        return _client.RefundPayment(zahlung, captureID, logger);
    }

    private ILogger ConvertForSending(IZahlungsabgleichLogger logger)
    {
        // Throws ArgumentNullException for a null logger. Otherwise wraps the logger in a proxy
        // scoped to this type with the default progress range.
        var proxy = logger?.CreateProxy(typeof(AmazonPayKonto), ProgressRange.Default)
                    ?? throw new ArgumentNullException(nameof(logger));

        return proxy;
    }

    public void Senden(IList<ZahlungsausgangViewModel> zahlungsausganguebersichtViewModels,
        IZahlungsabgleichContext context, ZahlungsausgangLogger logger)
    {
        var index = 0;
        foreach (var zahlungs in zahlungsausganguebersichtViewModels)
        {
            // Each payment gets its own step of the overall progress, based on its position and
            // the list count.
            var item = new ZahlungsausgangLogger(logger)
            {
                ProgressRange =
                    ProgressRange.CreateFromSteps(index, zahlungsausganguebersichtViewModels.Count),
                Zahlungsausgang = zahlungs
            };
            // The refund call reports within 0–80, which leaves 90 for saving and 100 for
            // completion.
            var proxy1 = new ZahlungsausgangLogger(item)
            {
                ProgressRange = ProgressRange.CreateFromRange(0, 80)
            };
            zahlungs.Sendeergebnis = Senden(zahlungs, context, proxy1);

            if (zahlungs.Sendeergebnis != null)
            {
                // The refund ID is written to the outgoing payment record only when that record
                // has a positive ID and the ID is not blank. This runs before the message check,
                // so an ID is stored even when a message is present.
                if (zahlungs.ZahlungAusgangId > 0 && !string.IsNullOrWhiteSpace(zahlungs.Sendeergebnis.TransaktionsId))
                {
                    item.Debug(string.Format(ZahlungResources.AmazonPayKonto_Senden_Speichere_RefundTransactionID____0__,
                        zahlungs.Sendeergebnis.TransaktionsId));
                    var paymentOutgoing =
                        cylatroZahlungBase.CreateForUpdate(zahlungs.ZahlungAusgangId);
                    paymentOutgoing.cExternalTransactionId =
                        zahlungs.Sendeergebnis.TransaktionsId;
                    paymentOutgoing.Save();
                }

                // An empty message counts as success. The view model is then stamped with the
                // current time, the signed-in user and the transaction ID.
                if (string.IsNullOrWhiteSpace(zahlungs.Sendeergebnis.Meldung))
                {
                    item.ProgressLog(ZahlungResources.AmazonPayKonto_Senden_Speichere_Ergebnis, 90);
                    zahlungs.Buchungsdatum = DateTime.Now;
                    zahlungs.Buchungsbenutzer = BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer;
                    zahlungs.TransaktionsId = zahlungs.Sendeergebnis.TransaktionsId;
                }
                else
                {
                    item.Error(zahlungs.Sendeergebnis.Meldung);
                }
            }
            else
            {
                item.Error(ZahlungResources.AmazonPayKonto_Senden_Zahlungsausgang_konnte_nicht_gesendet_werden_);
            }

            // Logged for every payment, whatever the outcome, before moving to the next index.
            item.ProgressLog(ZahlungResources.AmazonPayKonto_Senden_Senden_abgeschlossen, 100);
            index++;
        }
    }

    public bool EmpfaengerBearbeiten(IZahlungsabgleichZahlungsausgang zahlung)
    {
        throw new NotSupportedException();
    }

    public IList<IZahlungsabgleichUmsatz> Empfangen(IZahlungsabgleichContext context, IZahlungsabgleichLogger logger)
    {
        if (_client == null)
        {
            _client = new AmazonPayClientWawi(this, _account, CredentialData);
        }

        // Here only its null check matters: a null logger throws before any fetch work starts.
        ConvertForSending(logger);
        ZahlungsabgleichModul.IsDirty = true;

        logger.ProgressLog(ZahlungResources.AmazonPayKonto_Empfangen_Letzte_Zahlung_abfragen, 0);
        // The start is derived from the last booking; the end is the current time.
        var starttime = this.GetStartDateSinceLastBooking(0, 7);
        var endtime = DateTime.Now;
        logger.ProgressLog(string.Format(
            ZahlungResources.AmazonPayKonto_Empfangen_Initialisieren_gestartet___0__bis__1__, starttime,
            endtime), 10);
        var result = _client.UmsätzeAbrufen(starttime, logger);
        logger.ProgressLog(
            string.Format(ZahlungResources.AmazonPayKonto_Empfangen_Es_wurden__0__Umsätze_abgerufen_, result?.Count),
            100);
        // The result may be null. In that case the count in the log message above formats as
        // empty.
        return result;
    }
}
