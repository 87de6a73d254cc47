/*
 * Fetches Amazon Pay settlement reports through an API client and turns their order and refund
 * entries into reconciliation turnovers; it also sends refunds for outgoing payments. The
 * constructor builds one API client from the seller contact and the stored password, and both
 * public methods use it. UmsätzeAbrufen lists the reports since a start date, reads each report
 * that does not already cover that date, and wraps the qualifying entries in the nested
 * TransactionBankkontakt type. A failure inside one report is logged and that report is skipped,
 * so the other reports are still read. RefundPayment reports success or failure through a result
 * object instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.API;
using melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.Models;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using lanvaFen.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmaPay
{
    internal sealed class AmaPayClient
    {
        #region Fields

        private readonly AmaPayBankkontakt _account;

        private readonly AmazonPaymentsAPIClient _client;
        private readonly AmaPayKonto _konto;

        #endregion

        #region Constructor

        /// <summary>
        /// The account is checked for null before its SellerId and AWSAccessKey are read. konto and
        /// credentialData are not checked, and a null credentialData fails here when its password
        /// is read for the API client.
        /// </summary>
        internal AmaPayClient(AmaPayKonto konto, AmaPayBankkontakt account, ICredentialData credentialData)
        {
            _konto = konto;

            _account = account ?? throw new ArgumentNullException(nameof(account));
            _client = new AmazonPaymentsAPIClient(
                _account.SellerId,
                _account.AWSAccessKey,
                credentialData.Passwort);
        }

        #endregion

        #region Public Methods

        public IList<IZahlungsabgleichUmsatz> UmsätzeAbrufen(DateTime start, ILogger logger)
        {
            // end is fixed once per call. It is used as the matching time for entries from reports
            // that have no end date.
            var end = DateTime.Now;
            var result = new List<IZahlungsabgleichUmsatz>();

            logger.ProgressLog(@"Suche Reports", 0);
            var reports = _client.GetSettlementReports(start, null).ToList();
            if (!reports.Any())
            {
                logger.Information(@"Keine Reports gefunden");
                logger.ProgressLog(@"Suche Reports", 100);
                // With no reports the method returns an empty array rather than the list, and
                // progress is still set to 100.
                return new IZahlungsabgleichUmsatz[0];
            }

            var exList = new List<Exception>();

            // Jeden Report durchgehen
            for (var i = 0; i < reports.Count; i++)
            {
                Trace.WriteLine($"Report {i + 1} von {reports.Count}");
                var report = reports[i];

                // A report whose period contains the start date is skipped. For example, with
                // start on the 10th, a report for the 1st to the 14th is passed over, while one
                // for the 15th to the 28th is read. Because EndDate is nullable, a report without
                // an end date fails the >= test and is always read.
                if (report.StartDate <= start
                    && report.EndDate >= start)
                {
                    Trace.WriteLine("Wird als 'enthalten' betrachtet: " + report.GeneratedReportId);
                    continue;
                }

                // Progress is the integer share of reports before this one. For example, the
                // second of three reports (i = 1) shows 100 / 3 = 33.
                logger.ProgressLog(@"Lese Report - " + report.GeneratedReportId, i * 100 / reports.Count);
                try
                {
                    using (var data = _client.GetSettlementReport(report.GeneratedReportId))
                    {
                        var debugAct = 0;
                        var debugIgnore = 0;
                        var entries = data.GetSettlementEntries();
                        foreach (var settlementEntry in entries)
                        {
                            debugAct++;
                            Trace.WriteLine($"Gelesene Transaktionen: {debugAct}");
                            switch (settlementEntry.TransactionType)
                            {
                                case SettlementEntryTransactionType.order:
                                case SettlementEntryTransactionType.refund:
                                    // Orders and refunds become turnovers dated by the report end
                                    // date, or by the call time if there is none, and are tagged
                                    // with the logged-in user.
                                    result.Add(new TransactionBankkontakt(
                                        _konto,
                                        report.EndDate ?? end,
                                        BenutzerManager.Current.kAngemeldeterBenutzer,
                                        settlementEntry));
                                    break;

                                // Entries of type other are counted and logged but not added.
                                case SettlementEntryTransactionType.other:
                                    debugIgnore++;
                                    logger.Debug(
                                        $"Transaktion elementiert: {settlementEntry.TransactionPostedDate} - {settlementEntry.TransactionTypeText} - {settlementEntry.AmazonTransactionId}");
                                    break;

                                default:
                                    // An unknown type ends the rest of this report through the
                                    // catch below, and entries already added from it stay in the
                                    // result.
                                    throw new ArgumentOutOfRangeException();
                            }
                        }

                        logger.Debug(
                            $"Report DONE: {report.GeneratedReportId} - Transactionen aus Report: {debugAct} - Von diesen wurden {debugIgnore} als 'other' klassifiziert und nicht übernommen.");
                    }
                }
                catch (Exception ex)
                {
                    // Kein Programmabbruch - einfach einsammeln
                    var exTransactionGelesen = new Exception(@"Fehler beim Einlesen des Reports - " + report.GeneratedReportId, ex);
                    // The wrapper names the report id, so the log shows which report failed. The
                    // loop then continues with the next report.
                    Trace.WriteLine(exTransactionGelesen);
                    logger.Error(exTransactionGelesen.Message, ex);
                    exList.Add(exTransactionGelesen);
                }
            }

            // The final count includes every report, even the skipped and failed ones.
            logger.ProgressLog($"Suche Reports - {reports.Count} von {reports.Count} bearbeitet", 100);

            return result;
        }

        /// <summary>
        /// On success the refund reference is returned as TransaktionsId with no message. On any
        /// exception the error is logged and returned as Meldung with no TransaktionsId.
        /// </summary>
        public IZahlungsabgleichSendeergebnis RefundPayment(IZahlungsabgleichZahlungsausgang zahlung,
            string captureId,
            ILogger logger)
        {
            logger.ProgressLog(@"Erstatte Zahlung", 0);
            logger.Debug(
                $"captureId={captureId}, zahlung.Betrag={zahlung.Betrag}, zahlung.WaehrungISO={zahlung.WaehrungISO}");

            try
            {
                // The reference is built from the capture id. For example, captureId "C1" gives
                // "Refund-mit-C1", so repeated refunds of one capture send the same reference.
                var neuId = @"Refund-mit-" + captureId;
                _client.SendRefund(captureId, neuId, zahlung.Verwendungszweck, zahlung.Betrag, zahlung.WaehrungISO);
                return new ZahlungsabgleichSendeergebnis
                {
                    Meldung = null,
                    TransaktionsId = neuId
                };
            }
            catch (Exception ex)
            {
                logger.Error(@"Fehler beim Erstatten der Zahlung.", ex);
                return new ZahlungsabgleichSendeergebnis
                {
                    Meldung = @"Fehler beim Erstatten der Zahlung. " + ex.Message
                };
            }
        }

        #endregion

        #region Nested type: TransactionBankkontakt

        /// <summary>
        /// Holds one settlement entry as a reconciliation turnover. Only Id, Betrag,
        /// Verwendungszweck, InternerKommentar and Sichtbar can change after construction.
        /// </summary>
        private class TransactionBankkontakt : IZahlungsabgleichUmsatz
        {
            private readonly int _modulInstanceId;
            private readonly string _kontoIdentifikation;
            private readonly string _transaktionId;
            private readonly DateTime _buchungsdatum;
            private decimal _betrag;
            private readonly string _waehrung;
            private readonly string _name;
            private readonly string _konto;
            private readonly string _kontozusatz;
            private string _verwendungszweck;
            private string _internerKommentar;
            private readonly DateTime _abgleichszeitpunkt;
            private readonly int _kBenutzer;
            private bool _sichtbar;
            private readonly ZahlungsabgleichUmsatzBuchungstyp _buchungstyp;
            /// <summary>
            /// _id stays 0 until the Id setter assigns it.
            /// </summary>
            private int _id;

            #region Konstruktoren

            public TransactionBankkontakt(IZahlungsabgleichKonto account,
                DateTime abgleichszeitpunkt,
                int kBenutzer,
                SettlementEntry data)
            {
                // The module instance id and the account identification are read from the passed
                // account, so its Modul must be set.
                _modulInstanceId = account.Modul.InstanceId;
                _kontoIdentifikation = account.Identifikation;

                _transaktionId = data.AmazonTransactionId;
                _buchungsdatum = data.TransactionPostedDate;
                _betrag = data.TransactionAmount;
                _waehrung = data.CurrencyCode;

                _name = @"Amazon";
                // In these verbatim strings \ is a literal backslash, not a line break. For
                // example, description "Sale" and order "P01" give "Sale\Bestell-Nummer: P01".
                _verwendungszweck =
                    $@"{data.TransactionDescription}\Bestell-Nummer: {data.AmazonOrderReferenceId}";
                _internerKommentar =
                    $@"Shop: {data.StoreName}\Verkäuferreferenz: {data.SellerOrderId}\Käuferreferenz: {data.SellerReferenceId}";

                _abgleichszeitpunkt = abgleichszeitpunkt;
                _kBenutzer = kBenutzer;
                // New turnovers start visible with an undetermined booking type. The account
                // fields are set to empty strings rather than left null.
                _sichtbar = true;
                _buchungstyp = ZahlungsabgleichUmsatzBuchungstyp.Unbestimmt;

                _konto = @"";
                _kontozusatz = @"";
            }

            #endregion

            #region Properties

            public int Id
            {
                get => _id;
                set => _id = value;
            }

            public int ModulInstanceId => _modulInstanceId;
            public string KontoIdentifikation => _kontoIdentifikation;
            public string TransaktionId => _transaktionId;
            public DateTime Buchungsdatum => _buchungsdatum;

            public decimal Betrag
            {
                get => _betrag;
                set => _betrag = value;
            }

            public string Waehrung => _waehrung;
            public string Name => _name;
            public string Konto => _konto;
            public string Kontozusatz => _kontozusatz;

            public string Verwendungszweck
            {
                get => _verwendungszweck;
                set => _verwendungszweck = value;
            }

            public string InternerKommentar
            {
                get => _internerKommentar;
                set => _internerKommentar = value;
            }

            public DateTime Abgleichszeitpunkt => _abgleichszeitpunkt;
            public int kBenutzer => _kBenutzer;

            public bool Sichtbar
            {
                get => _sichtbar;
                set => _sichtbar = value;
            }

            public ZahlungsabgleichUmsatzBuchungstyp Buchungstyp => _buchungstyp;

            #endregion
        }

        #endregion
    }
}
