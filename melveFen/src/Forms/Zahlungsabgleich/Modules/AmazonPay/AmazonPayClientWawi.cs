/*
 * Fetches Amazon Pay settlement reports for one account, turns their entries into
 * payment-reconciliation transactions, and sends refunds against captures. The constructor builds
 * one API client from the bank contact's region, sandbox flag and public key id, plus a private
 * key read from the stored credential's password field. UmsätzeAbrufen lists reports from a start
 * date, reads each report's entries through that client and maps the accepted entry types into
 * private AmazonPayUmsatz records. A failure in one report is collected, and all collected
 * failures are logged after the loop, so later reports still run. RefundPayment reports an API
 * failure in its returned result instead of throwing.
 */
using Amazon.Pay.API;
using Amazon.Pay.API.Types;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.API;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using lanvaFen.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Environment = Amazon.Pay.API.Types.Environment;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay
{
    /// <summary>
    /// Holds one reconciliation account and one API client, both set once in the constructor and
    /// shared by every later call.
    /// </summary>
    internal sealed class AmazonPayClientWawi
    {
        private readonly AmazonPayKonto _konto;
        private readonly AmazonPayApiClient _client;

        /// <summary>
        /// All three arguments are null-checked before any work is done. ConvertToSdkRegion throws
        /// ArgumentOutOfRangeException for any region other than Europa, Japan or NorthAmerica, so
        /// no client is built in that case.
        /// </summary>
        internal AmazonPayClientWawi(AmazonPayKonto konto, AmazonPayBankkontakt account, ICredentialData credentialData)
        {
            if (account == null)
                throw new ArgumentNullException(nameof(account));
            
            if (credentialData is null)
                throw new ArgumentNullException(nameof(credentialData));
            
            _konto = konto ?? throw new ArgumentNullException(nameof(konto));

            var client = ConvertToSdkRegion(account.Region);
            Environment environment = (account.UseSandbox ? Environment.Sandbox : Environment.Live);
            var merchantId = account.PublicKeyId;
            // If the password does not parse as stored credentials JSON, the client is still
            // created, with an empty private key, instead of throwing here.
            var privateKey = AmazonPayCredentials.TryParseJson(credentialData.Passwort, out var storedCredentials)
                ? storedCredentials.PrivateKey
                : string.Empty;

            _client = new AmazonPayApiClient(client, environment, merchantId, privateKey);
        }

        public IList<IZahlungsabgleichUmsatz> UmsätzeAbrufen(DateTime start, ILogger logger)
        {
            var now = DateTime.Now;

            var umsätze = new List<IZahlungsabgleichUmsatz>();

            logger.ProgressLog(ZahlungResources.AmazonPayClientWawi_UmsätzeAbrufen_Amazon_Payments_Berichte_abrufen);

            // The report list is materialized so that Count and indexing can drive the progress
            // percentage below.
            var reports = _client.GetSettlementReports(start).ToList();

            // With no reports, a fresh empty array is returned and the shared list is not used.
            // Progress is still set to 100 so the caller's progress display ends.
            if (!reports.Any())
            {
                logger.Information(ZahlungResources.AmazonPayClientWawi_UmsätzeAbrufen_Es_liegen_keine_Amazon_Payments_Berichte_im_Zeitraum_vor_);
                logger.ProgressLog(ZahlungResources.AmazonPayClientWawi_UmsätzeAbrufen_Es_liegen_keine_Amazon_Payments_Berichte_im_Zeitraum_vor, percentage: 100);
                return Array.Empty<IZahlungsabgleichUmsatz>();
            }

            var errors = new List<Exception>();

            for (int i = 0; i < reports.Count; i++)
            {
                Trace.WriteLine(string.Format(ZahlungResources.AmazonPayClientWawi_UmsätzeAbrufen_Report__0__von__1_, i + 1, reports.Count));
                var report = reports[i];
                // Progress is taken before each report, using integer division. With 4 reports
                // this gives 0, 25, 50 and 75, and the closing log after the loop supplies 100.
                logger.ProgressLog(string.Format(ZahlungResources.AmazonPayClientWawi_UmsätzeAbrufen_Verarbeite_Bericht__0_, report.ReportDocumentId), percentage: i * 100 / reports.Count);
                try
                {
                    // The reader is disposed when the try block ends, including when an entry
                    // throws partway through the report.
                    using var settlementReportReader = _client.GetSettlementReport(report.ReportDocumentId);

                    // i2 counts every entry that is read, ignored ones included, while i2ignored
                    // counts only the skipped ones. Both go into the per-report debug summary.
                    var i2 = 0;
                    var i2ignored = 0;

                    foreach (var entry in settlementReportReader.GetSettlementEntries())
                    {
                        i2++;
                        Trace.WriteLine(string.Format(ZahlungResources.AmazonPayClientWawi_UmsätzeAbrufen_SettlementPos__0_, i2));
                        switch (entry.TransactionType)
                        {
                            // Chargebacks and unknown entries are counted and logged only, and
                            // never become transactions.
                            case SettlementEntryTransactionType.CHARGEBACK:
                            case SettlementEntryTransactionType.Unknown:
                                i2ignored++;
                                logger.Debug(
                                    string.Format(ZahlungResources.AmazonPayClientWawi_UmsätzeAbrufen_Umsatz_ignoriert___0_s____1____2_, entry.TransactionPostedDate, entry.TransactionTypeText, entry.AmazonTransactionId));
                                break;
                            case SettlementEntryTransactionType.AGCHARGE:
                            case SettlementEntryTransactionType.OTHER_CREDIT:
                            case SettlementEntryTransactionType.Capture:
                            case SettlementEntryTransactionType.Refund:
                                // Each accepted entry takes the report's EndTime as its
                                // reconciliation time and the key of the currently logged-in user.
                                umsätze.Add(new AmazonPayUmsatz(_konto, report.EndTime
                                    , BenutzerManager.Current.kAngemeldeterBenutzer, entry));
                                break;
                            default:
                                // Any entry type other than those handled above throws here,
                                // and the catch below then drops the rest of this report's
                                // entries. Entries already added from the same report stay in the
                                // result, so a report can be imported only in part.
                                throw new ArgumentOutOfRangeException();
                        }
                    }

                    logger.Debug(string.Format(ZahlungResources.AmazonPayClientWawi_UmsätzeAbrufen_Bericht__0_____1__Umsätze_verarbeitet___2__ignoriert, report.ReportDocumentId, i2, i2ignored));
                }
                catch (Exception processError)
                {
                    // The wrapper names the report id and keeps the original exception as its
                    // inner exception. The loop then moves on to the next report.
                    var wrapException = new Exception(string.Format(ZahlungResources.AmazonPayClientWawi_UmsätzeAbrufen_Fehler_bei_Verarbeitung_von_Bericht___0_, report.ReportDocumentId), processError);
                    Trace.WriteLine(wrapException);
                    errors.Add(wrapException);
                }
            }
            // The collected transactions are returned even when errors were logged, so the caller
            // gets a partial list rather than an exception.
            foreach (var error in errors)
                logger.Error(error.Message, error);
            logger.ProgressLog(string.Format(ZahlungResources.AmazonPayClientWawi_UmsätzeAbrufen__0__Berichte_verarbeitet, reports.Count), percentage: 100);
            return umsätze;
        }

        /// <summary>
        /// Requests a refund of zahlung.Betrag in zahlung.WaehrungISO against captureId. On success
        /// Meldung is null and TransaktionsId holds the value that CreateRefund returned. On any
        /// exception, Meldung holds the prefixed exception message and TransaktionsId is left
        /// unset.
        /// </summary>
        public IZahlungsabgleichSendeergebnis RefundPayment(IZahlungsabgleichZahlungsausgang zahlung, string captureId, ILogger logger)
        {
            logger.ProgressLog(ZahlungResources.AmazonPayClientWawi_RefundPayment_Sende_Rückerstattung_an_Amazon_Payment);
            logger.Debug(string.Format(ZahlungResources.AmazonPayClientWawi_RefundPayment_Amazon_Payments_Rückerstattung__Capture___0___Betrag___1_F2___2___API_Version_2_0, captureId, zahlung.Betrag, zahlung.WaehrungISO));

            try
            {
                var response = _client.CreateRefund(captureId, zahlung.Betrag, zahlung.WaehrungISO);

                return new ZahlungsabgleichSendeergebnis
                {
                    Meldung = null,
                    TransaktionsId = response
                };
            }
            catch (Exception ex)
            {
                logger.Error(ZahlungResources.AmazonPayClientWawi_RefundPayment_Fehler_beim_Senden_der_Amazon_Payment_Rückerstattung, ex);

                var result = new ZahlungsabgleichSendeergebnis
                {
                    Meldung = ZahlungResources.AmazonPayClientWawi_RefundPayment_Fehler_beim_Senden_der_Rückerstattung__ + ex.Message
                };

                return result;
            }
        }

        /// <summary>
        /// Maps the stored region to the SDK region. NorthAmerica becomes Region.UnitedStates.
        /// </summary>
        private static Region ConvertToSdkRegion(AmazonPayRegion value) => value switch
        {
            AmazonPayRegion.Europa => Region.Europe,
            AmazonPayRegion.Japan => Region.Japan,
            AmazonPayRegion.NorthAmerica => Region.UnitedStates,
            _ => throw new ArgumentOutOfRangeException(nameof(value), value, null)
        };

        /// <summary>
        /// One settlement entry as a reconciliation transaction. Id, Betrag, Verwendungszweck,
        /// InternerKommentar and Sichtbar have setters and can change after construction; all other
        /// values are fixed here.
        /// </summary>
        private class AmazonPayUmsatz : IZahlungsabgleichUmsatz
        {
            public AmazonPayUmsatz(IZahlungsabgleichKonto konto, DateTime abgleichszeitpunkt, int benutzer, SettlementEntry entry)
            {
                // konto.Modul is dereferenced directly, so a konto without a module throws during
                // construction.
                ModulInstanceId = konto.Modul.InstanceId;
                KontoIdentifikation = konto.Identifikation;
                TransaktionId = entry.AmazonTransactionId;
                Buchungsdatum = entry.TransactionPostedDate;
                Betrag = entry.TransactionAmount;
                Waehrung = entry.CurrencyCode;
                Name = "";
                // The separators are empty strings, so the parts are joined directly: description
                // "X" and order reference "Y" give "XY".
                Verwendungszweck = string.Concat(entry.TransactionDescription, "", entry.AmazonOrderReferenceId);
                // The parts are joined the same way, with empty separators, so store name, seller
                // order id and seller reference id run together.
                InternerKommentar = string.Concat(new[] { "", entry.StoreName, "", entry.SellerOrderId, "", entry.SellerReferenceId });
                Abgleichszeitpunkt = abgleichszeitpunkt;
                kBenutzer = benutzer;
                Sichtbar = true;
                // Buchungstyp is the enum's default, which is its zero value.
                Buchungstyp = default(ZahlungsabgleichUmsatzBuchungstyp);
                Konto = string.Empty;
                Kontozusatz = string.Empty;
            }

            /// <summary>
            /// Id is not set by the constructor and stays 0 until something assigns it.
            /// </summary>
            public int Id { get; set; }

            public int ModulInstanceId { get; }

            public string KontoIdentifikation { get; }

            public string TransaktionId { get; }

            public DateTime Buchungsdatum { get; }

            public decimal Betrag { get; set; }

            public string Waehrung { get; }

            public string Name { get; }

            public string Konto { get; }

            public string Kontozusatz { get; }

            public string Verwendungszweck { get; set; }

            public string InternerKommentar { get; set; }

            public DateTime Abgleichszeitpunkt { get; }

            public int kBenutzer { get; }

            public bool Sichtbar { get; set; }

            public ZahlungsabgleichUmsatzBuchungstyp Buchungstyp { get; }
        }
    }
}
