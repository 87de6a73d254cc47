/*
 * Reads a camt bank-to-customer SEPA document and turns each usable transaction detail into a
 * SepaUmsatz for the given account. GetUmsätzeFromCamt first rejects other message types through
 * ThrowIfNotBankToCustomerMessage, then walks the statements, their entries and each entry's
 * transaction details. Entry-level checks (booking type, pending status, missing details) skip a
 * whole entry. Detail-level checks skip one detail when its booking date, currency or purpose text
 * is missing; the purpose comes from GetVerwendungszweck and the counterparty data from
 * GetSepaAccountDetailAccessor. Imported and skipped items are counted and summarized in a final
 * log line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Framework.Core.Tools.Linq;
using lanvaFen.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Modules
{
    internal static class SepaTools
    {
        public static List<IZahlungsabgleichUmsatz> GetUmsätzeFromCamt
        (
            ILogger logger, IZahlungsabgleichKonto konto, Galvira.Sepa.SepaDocument sepaDocument
        )
        {
            var camtUmsätze = new List<IZahlungsabgleichUmsatz>();
            // Read once per call, so every SepaUmsatz built from this document gets the same
            // timestamp.
            var now         = DateTime.Now;

            // Must come before the cast below: only camt052, camt053 and camt054 pass, and any
            // other type throws out of this method, which does not catch it.
            ThrowIfNotBankToCustomerMessage(sepaDocument);

            var bankToCustomerMessage = (Galvira.Sepa.SepaBankToCustomerMessage) sepaDocument.Message;
            logger.Debug
            (
                string.Format
                (
                    ZahlungResources.SepaTools_GetUmsätzeFromCamt_SEPA_Nachricht_enthält__0__Kontoauszüge_,
                    bankToCustomerMessage.Statements.Count
                )
            );

            // Counters for the summary log. ignoriert counts a skipped entry once but a skipped
            // detail per detail, so an entry with three details that all lack a currency adds
            // three.
            var imported   = 0;
            var ignoriert  = 0;
            var statementNo = 0;

            foreach (var statement in bankToCustomerMessage.Statements)
            {
                statementNo++;

                logger.Debug
                (
                    string.Format
                    (
                        ZahlungResources.SepaTools_GetUmsätzeFromCamt_Parse_Kontoauszug___0__mit__1__Einträgen_,
                        statementNo, statement.Entries.Count
                    )
                );

                int eintragNo = 0;
                foreach (var eintrag in statement.Entries)
                {
                    eintragNo++;

                    ZahlungsabgleichUmsatzBuchungstyp buchungstyp;
                    // A status that GetBookingType cannot handle throws. The exception is logged
                    // with all nested messages and only this entry is skipped, so one bad entry
                    // does not stop the rest of the document.
                    try
                    {
                        buchungstyp = GetBookingType(eintrag);
                    }
                    catch (Exception exc)
                    {
                        logger.Warning(exc.GetAllMessages());
                        ignoriert++;
                        continue;
                    }

                    // Pending entries are counted as ignored and never reach the detail loop.
                    if (buchungstyp == ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz)
                    {
                        logger.Information
                        (
                            string.Format
                            (
                                ZahlungResources.SepaTools_GetUmsätzeFromCamt_Vorgemerkter_Umsatz___0__wird_ignoriert_aufgrund_der_Kontoeinstellung_,
                                eintragNo
                            )
                        );
                        ignoriert++;
                        continue;
                    }

                    // An entry without transaction details produces nothing, because every Umsatz
                    // is built from a single detail.
                    if (eintrag.TransactionDetails.Count == 0)
                    {
                        logger.Information
                        (
                            string.Format
                            (
                                ZahlungResources.SepaTools_GetUmsätzeFromCamt_Umsatz___0__ignoriert__Transaktionsdetails_fehlen_,
                                eintragNo
                            )
                        );
                        ignoriert++;
                        continue;
                    }

                    logger.Debug
                    (
                        string.Format
                        (
                            ZahlungResources.SepaTools_GetUmsätzeFromCamt_Parse_Eintrag___0__mit__1__Transaktionsdetails_,
                            eintragNo, eintrag.TransactionDetails.Count
                        )
                    );

                    int transaktionsNo = 0;
                    foreach (var transaktionsDetail in eintrag.TransactionDetails)
                    {
                        transaktionsNo++;

                        var name                 = GetSepaAccountDetailAccessor(eintrag, transaktionsDetail);
                        // A default DateTime means the detail has no date of its own, so the
                        // entry's booking date is used instead. If that is also default, the check
                        // below drops the detail.
                        var buchungsdatum        = transaktionsDetail.TransactionDateTime == new DateTime()
                            ? eintrag.BookingDate
                            : transaktionsDetail.TransactionDateTime;
                        var zahlungssenderName   = name.Name;
                        var zahlungssenderIban   = name.IBAN;
                        var zahlungssenderSwift  = name.BIC;
                        // The entry amount is used only when this detail's amount is zero and it
                        // is the entry's only detail. With two zero-amount details, each keeps
                        // zero.
                        var betrag               = transaktionsDetail.TransactionAmount.Amount == 0 && eintrag.TransactionDetails.Count == 1
                            ? eintrag.Amount.Value
                            : transaktionsDetail.TransactionAmount.Value;
                        // A blank detail currency falls back to the entry's currency, so only a
                        // blank in both places leads to the skip below.
                        var waehrung             = string.IsNullOrWhiteSpace(transaktionsDetail.TransactionAmount.Currency)
                            ? eintrag.Amount.Currency
                            : transaktionsDetail.TransactionAmount.Currency;
                        string verwendungszweck  = GetVerwendungszweck(transaktionsDetail);

                        // Ohne Buchungsdatum ist das Ganze nicht zu gebrauchen!
                        if (buchungsdatum == new DateTime())
                        {
                            logger.Information
                            (
                                string.Format
                                (
                                    ZahlungResources.SepaTools_GetUmsätzeFromCamt_Umsatz___0___1__ignoriert__Buchungsdatum_fehlt_,
                                    eintragNo, transaktionsNo
                                )
                            );
                            ignoriert++;
                            continue;
                        }

                        // A missing name or IBAN is only logged at debug level; the detail is
                        // still imported with the blank values.
                        if (string.IsNullOrWhiteSpace(zahlungssenderName))
                        {
                            logger.Debug
                            (
                                string.Format
                                (
                                    ZahlungResources.SepaTools_GetUmsätzeFromCamt_Umsatz___0___1___Name_des_Zahlungssenders_fehlt_,
                                    eintragNo, transaktionsNo
                                )
                            );
                        }

                        if (string.IsNullOrWhiteSpace(zahlungssenderIban))
                        {
                            logger.Debug
                            (
                                string.Format
                                (
                                    ZahlungResources.SepaTools_GetUmsätzeFromCamt_Umsatz___0___1___Kontonummer_IBAN_des_Zahlungssenders_fehlt_,
                                    eintragNo, transaktionsNo
                                )
                            );
                        }

                        // Unlike name and IBAN, a missing currency or purpose text drops the
                        // detail and counts it as ignored.
                        if (string.IsNullOrWhiteSpace(waehrung))
                        {
                            logger.Information
                            (
                                string.Format
                                (
                                    ZahlungResources.SepaTools_GetUmsätzeFromCamt_Umsatz___0___1__ignoriert__Währungsangabe_fehlt_,
                                    eintragNo, transaktionsNo
                                )
                            );
                            ignoriert++;
                            continue;
                        }

                        if (string.IsNullOrWhiteSpace(verwendungszweck))
                        {
                            logger.Information
                            (
                                string.Format
                                (
                                    ZahlungResources.SepaTools_GetUmsätzeFromCamt_Umsatz___0___1__ignoriert__Verwendungszweck_fehlt_,
                                    eintragNo, transaktionsNo
                                )
                            );
                            ignoriert++;
                            continue;
                        }

                        logger.Information
                        (
                            string.Format
                            (
                                ZahlungResources.SepaTools_GetUmsätzeFromCamt_Neuer_Umsatz___0___1____2_____3_____4_____5_____6_____7_____8_,
                                eintragNo,
                                transaktionsNo,
                                buchungsdatum,
                                zahlungssenderName,
                                zahlungssenderIban,
                                zahlungssenderSwift,
                                waehrung,
                                verwendungszweck,
                                buchungstyp
                            )
                        );

                        // konto, now and buchungstyp are the same for every detail of an entry;
                        // the other values come from this detail, with the fallbacks above.
                        var umsatz = new SepaUmsatz
                        (
                            konto, now, buchungsdatum, zahlungssenderName, zahlungssenderIban, zahlungssenderSwift,
                            betrag, waehrung, verwendungszweck, buchungstyp
                        );

                        camtUmsätze.Add(umsatz);
                        imported++;
                    }
                }
            }

            // Reports the number of statements, not entries, together with the imported and
            // ignored counts.
            logger.Information
            (
                string.Format
                (
                    ZahlungResources.SepaTools_GetUmsätzeFromCamt_Kontoauszüge_verarbeitet___0___Umsätze_importiert___1___Umsätze_ignoriert___2__,
                    bankToCustomerMessage.Statements.Count, imported, ignoriert
                )
            );

            return camtUmsätze;
        }

        /// <summary>
        /// Returns the first non-blank of: remittance information, creditor reference, the first
        /// value of the proprietary references, additional transaction information. It returns null
        /// when all are blank, and the caller then skips the detail. A null ReferencesProprietary
        /// is tolerated through the null-conditional read.
        /// </summary>
        private static string GetVerwendungszweck(Galvira.Sepa.SepaTransactionDetails transaktionsDetail)
        {
            if (!string.IsNullOrWhiteSpace(transaktionsDetail.RemittanceInformation))
            {
                return transaktionsDetail.RemittanceInformation;
            }

            if (!string.IsNullOrWhiteSpace(transaktionsDetail.CreditorReferenceInformation))
            {
                return transaktionsDetail.CreditorReferenceInformation;
            }

            var verwendungszweck = transaktionsDetail.ReferencesProprietary?.Values.FirstOrDefault();
            if (!string.IsNullOrWhiteSpace(verwendungszweck))
            {
                return verwendungszweck;
            }

            if (!string.IsNullOrWhiteSpace(transaktionsDetail.AdditionalTransactionInformation))
            {
                return transaktionsDetail.AdditionalTransactionInformation;
            }

            return null;
        }

        /// <summary>
        /// None and the pain types throw a not-supported message, and any type not listed throws an
        /// unknown-type message. Both are thrown before any statement is read.
        /// </summary>
        private static void ThrowIfNotBankToCustomerMessage(Galvira.Sepa.SepaDocument sepaDocument)
        {
            switch (sepaDocument.MessageType)
            {
                case Galvira.Sepa.SepaMessageType.None:
                case Galvira.Sepa.SepaMessageType.Pain001:
                case Galvira.Sepa.SepaMessageType.Pain002:
                case Galvira.Sepa.SepaMessageType.Pain008:
                    throw new Exception
                    (
                        string.Format(ZahlungResources.SepaTools_ThrowIfNotBankToCustomerMessage_XML_SepaMessageTyp___0___wird_nicht_unterstützt_,sepaDocument.MessageType)
                    );
                case Galvira.Sepa.SepaMessageType.Camt052:
                case Galvira.Sepa.SepaMessageType.Camt053:
                case Galvira.Sepa.SepaMessageType.Camt054:
                    return;
                default:
                    throw new Exception
                    (
                        string.Format(ZahlungResources.SepaTools_ThrowIfNotBankToCustomerMessage_Unbekannter_XML_SepaMessageTyp__0_, sepaDocument.MessageType)
                    );
            }       
        }

        /// <summary>
        /// Booked maps to Gebucht and Pending to Vorgemerkter_Umsatz. None, Informational and any
        /// other status throw, and the caller catches these and skips the entry.
        /// </summary>
        private static ZahlungsabgleichUmsatzBuchungstyp GetBookingType(Galvira.Sepa.SepaStatementEntry umsatz)
        {
            switch (umsatz.StatusCode)
            {
                case Galvira.Sepa.SepaStatementEntryStatus.None:
                    throw new Exception(ZahlungResources.SepaTools_GetBookingType_Umsatz_enthält_keinen_Buchungstyp_);

                case Galvira.Sepa.SepaStatementEntryStatus.Booked:
                    return ZahlungsabgleichUmsatzBuchungstyp.Gebucht;

                case Galvira.Sepa.SepaStatementEntryStatus.Informational:
                    throw new Exception(ZahlungResources.SepaTools_GetBookingType__Informational__Buchungstyp_wird_nicht_unterstützt_);

                case Galvira.Sepa.SepaStatementEntryStatus.Pending:
                    return ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz;

                default:
                    throw new ArgumentOutOfRangeException(string.Format(ZahlungResources.SepaTools_GetBookingType_Unbekannter_SepaStatementEntryStatus____0__, umsatz.StatusCode));
            }
        }

        /// <summary>
        /// Uses CreditorAccountAccessor when either the entry amount or the detail amount is a
        /// debit, otherwise DebtorAccountAccessor. The caller reads Name, IBAN and BIC from
        /// whichever accessor is returned.
        /// </summary>
        private static ISepaAccountDetailAccessor GetSepaAccountDetailAccessor(Galvira.Sepa.SepaStatementEntry umsatz, Galvira.Sepa.SepaTransactionDetails transaktionsDetail)
        {
            return umsatz.Amount.IsDebit || transaktionsDetail.TransactionAmount.IsDebit
                ? new CreditorAccountAccessor(transaktionsDetail)
                : (ISepaAccountDetailAccessor) new DebtorAccountAccessor(transaktionsDetail);
        }
    }
}
