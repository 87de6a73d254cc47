/*
 * Builds a SEPA credit transfer from a list of outgoing payments and sends it over FinTS for the
 * account selected by the base class. Senden creates a fresh result object, selects the account
 * and then runs SendenStarten. SendenStarten reports failures in the result's Meldung instead of
 * throwing, and it returns at the first failed check. The checks run in this order: account IBAN,
 * BIC, supported pain format and a recognised message type. It then assembles one payment block
 * with one transaction per payment, wraps it in a SepaDocument, builds the order and executes it;
 * an empty Meldung marks success.
 */
using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using lanvaFen.Logging;
using System;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS.Models
{
    /// <summary>
    /// Enthält die FinTS-Funktionalität für das Senden von Zahlungen.
    /// </summary>
    internal class FinTSGalviraSenden : FinTSGalviraBase
    {
        #region Private Felder

        /// <summary>
        /// Result of the current Senden call; it is replaced on every call and filled in by
        /// SendenStarten.
        /// </summary>
        private IZahlungsabgleichSendeergebnis sendeergebnis;

        #endregion Private Felder

        public FinTSGalviraSenden(Galvira.FinTS.FinContact finContact, Galvira.FinTS.FinAcctInfo finAcctInfo, ICredentialData credentialData, IZahlungsabgleichContext context, ILogger logger) : base(finContact, finAcctInfo, credentialData, context, logger)
        {
        }

        public IZahlungsabgleichSendeergebnis Senden(IList<IZahlungsabgleichZahlungsausgang> zahlungen)
        {
            sendeergebnis = new ZahlungsabgleichSendeergebnis();

            Logger.ProgressLog(ZahlungResources.FinTSGalviraSenden_Senden_Initialisiere_Account, progress: 5);
            Galvira_SelectAcctNo();

            // A missing account is reported through Meldung, not as an exception, so nothing is
            // sent.
            if (FinAcctKonto is null)
            {
                sendeergebnis.Meldung = ZahlungResources.FinTSGalviraSenden_Senden_Es_wurde_keine_Kontonummer_ausgewählt_;
            }
            else
            {
                SendenStarten(zahlungen);
            }

            return sendeergebnis;
        }

        #region Private Methoden

        private void SendenStarten(IList<IZahlungsabgleichZahlungsausgang> zahlungen)
        {
            Logger.ProgressLog(ZahlungResources.FinTSGalviraSenden_SendenStarten_Überweisungsdaten_überprüfen, progress: 10);
            // IBAN and BIC of the ordering account are both required for the debtor data below;
            // each missing value ends the run with its own message.
            if (FinAcctKonto.IBAN is null)
            {
                sendeergebnis.Meldung = ZahlungResources.FinTSGalviraSenden_SendenStarten_IBAN_des_Auftraggeberkontos_ist_nicht_vorhanden__Versuchen_Sie_den_Bankkontakt_zu_synchronisieren_um_die_IBAN_zu_erhalten__Besteht_das_Problem_weiterhin__dann_ist_das_Konto_möglicherweise_nicht_für_SEPA_Zahlungen_geeignet_;
                return;
            }

            if (FinAcctKonto.BIC is null)
            {
                sendeergebnis.Meldung = ZahlungResources.FinTSGalviraSenden_SendenStarten_BIC_des_Auftraggeberkontos_ist_nicht_vorhanden__Versuchen_Sie_den_Bankkontakt_zu_synchronisieren_um_die_BIC_zu_erhalten__Besteht_das_Problem_weiterhin__dann_ist_das_Konto_möglicherweise_nicht_für_SEPA_Zahlungen_geeignet_;
                return;
            }

            // Exactly one payment uses the single credit transfer order type, and any other count
            // uses the batch type. Example: 1 payment gives SEPASingleCreditTransfer and 3
            // payments give SEPABatchCreditTransfer.
            var builder = Galvira.FinTS.FinSepaOrderBuilder.Create(FinContact, zahlungen.Count == 1 ? Galvira.FinTS.FinOrderTypes.SEPASingleCreditTransfer : Galvira.FinTS.FinOrderTypes.SEPABatchCreditTransfer);

            // Only the first supported pain format is used; an empty list means the bank offers no
            // SEPA transfer for this order type.
            var formate = builder.SupportedPainFormats;
            if (formate.Length == 0)
            {
                sendeergebnis.Meldung = ZahlungResources.FinTSGalviraSenden_SendenStarten_SEPA_Überweisungen_werden_nicht_unterstützt_;
                return;
            }

            Logger.Debug("Verwende SEPA-Überweisungsformat " + formate[0]);
            var typ = Galvira.Sepa.SepaMessageInfo.GetZkaWellKnownMessageInfo(formate[0]);
            // A result of 0 means the format is not a recognised message type, so no message can
            // be created from it.
            if (typ == 0)
            {
                sendeergebnis.Meldung = ZahlungResources.FinTSGalviraSenden_SendenStarten_Unbekanntes_Format_für_SEPA_Überweisungen_;
                return;
            }

            var info = Galvira.Sepa.SepaMessageInfo.Create(typ);
            Logger.ProgressLog(ZahlungResources.FinTSGalviraSenden_SendenStarten_Überweisungsdaten_erzeugen, progress: 20);

            // The created message is cast to a credit transfer initiation, and the cast throws if
            // the type differs.
            var msg = (Galvira.Sepa.SepaCreditTransferPaymentInitiation)info.NewMessage();
            // The parsed account holder name serves both as the initiating party and as the
            // debtor.
            var auftraggeberName = FinAcctKonto.HolderName.ParseSepaName();
            msg.InitiatingParty.Name = auftraggeberName;

            var payInfo = new Galvira.Sepa.SepaCreditTransferPaymentInformation { Debtor = { Name = auftraggeberName }, DebtorAccountIBAN = FinAcctKonto.IBAN.ParseIBAN(SepaParty.Sender), DebtorAgentBIC = FinAcctKonto.BIC.ParseBICOrDefault(SepaParty.Sender) };

            // Batch booking is set only for several payments. It follows SingleBookgAllowed, so
            // No (single booking) is requested exactly when the bank reports that flag.
            if (zahlungen.Count > 1)
            {
                payInfo.BatchBooking = builder.SingleBookgAllowed ? Galvira.Sepa.SepaTriState.No : Galvira.Sepa.SepaTriState.Yes;
                Logger.Debug($"Einzelbuchung der Transaktionen unterstützt: {builder.SingleBookgAllowed}");
            }

            foreach (var zahlung in zahlungen)
            {
                // Each amount is rounded to two decimals with midpoints away from zero, for
                // example 10.005 becomes 10.01 and -10.005 becomes -10.01.
                var trans = new Galvira.Sepa.SepaCreditTransferTransactionInformation
                {
                    Creditor = {Name = zahlung.EmpfaengerName.ParseSepaName()},
                    CreditorAccountIBAN = zahlung.EmpfaengerKonto.ParseIBAN(SepaParty.Receiver),
                    CreditorAgentBIC = zahlung.EmpfaengerKontoZusatz.ParseBICOrDefault(SepaParty.Receiver),
                    Amount = Math.Round(zahlung.Betrag, 2, MidpointRounding.AwayFromZero),
                    RemittanceInformation = zahlung.Verwendungszweck.ParseSepaRemittanceInformation()
                };

                payInfo.TransactionInformations.Add(trans);
            }

            // All transactions go into this single payment information block.
            msg.PaymentInformations.Add(payInfo);

            var doc = new Galvira.Sepa.SepaDocument(info, msg);

            Logger.Debug("Im folgenden ist der generierte SEPA-Bankcode aufgedruckt, falls ein Debugger angehängt ist.");
            var order = builder.Build(FinAcctKonto, doc);

            Logger.ProgressLog(ZahlungResources.FinTSGalviraSenden_SendenStarten_Überweisungsdaten_erzeugt, progress: 30);
            // An exception from ExecuteOrder leaves Meldung unchanged and propagates out of
            // Senden.
            ExecuteOrder(order, ZahlungResources.FinTSGalviraSenden_SendenStarten_Zahlungsausgang_senden);

            // The empty message tells the caller that the transfer was sent.
            sendeergebnis.Meldung = string.Empty;

            Logger.ProgressLog(ZahlungResources.FinTSGalviraSenden_SendenStarten_Überweisung_gesendet, progress: 100);
        }

        #endregion Private Methoden
    }
}
