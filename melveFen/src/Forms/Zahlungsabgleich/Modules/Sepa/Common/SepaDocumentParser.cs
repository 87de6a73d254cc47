/*
 * Turns a parsed SEPA bank-to-customer document into a lazy sequence of SepaTransaction objects
 * for the current account. ParseTransactions rejects unsupported message types, empty messages and
 * messages without any entries, then returns the iterator ParseBankToCustomerMessage. That
 * iterator walks statements, then entries, then transaction details, skipping and counting every
 * rejected item. Because the iterator is lazy, CurrentAccount and SupportsNonBookedTransactions
 * are read during enumeration, not when ParseTransactions is called. Small helpers pick the first
 * usable value among fallback fields for names, IBANs, BICs and purpose text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Resources;
using Galvira.Sepa;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

internal sealed class SepaDocumentParser
{
    /// <summary>
    /// When false, entries with Informational status are dropped, while Booked entries pass this
    /// check whatever its value.
    /// </summary>
    public bool SupportsNonBookedTransactions { get; set; }
    /// <summary>
    /// Statements for which IsForAccount returns false for this account are skipped entirely and
    /// are not counted as ignored.
    /// </summary>
    public AccountInfo CurrentAccount { get; set; }

    public IEnumerable<SepaTransaction> ParseTransactions(SepaDocument document, IZahlungsabgleichLogger logger)
    {
        // IsMessageTypeSupported throws for enum values it does not list, so only the known
        // unsupported types reach this warning.
        if (!IsMessageTypeSupported(document.MessageType))
        {
            logger.Warning($"SEPA-Nachricht ignoriert: Unbekannter Nachrichtentyp {document.MessageType}");
            return Enumerable.Empty<SepaTransaction>();
        }

        // The cast depends on the check above, which admits only the three bank-to-customer
        // message types.
        var message = (SepaBankToCustomerMessage)document.Message;
        if (message.IsEmpty)
        {
            logger.Debug("SEPA-Nachricht ignoriert: Leere Nachricht");
            return Enumerable.Empty<SepaTransaction>();
        }

        if (IsOnlyBalance(message))
        {
            logger.Debug("SEPA-Nachricht ignoriert: Kontostand");
            return Enumerable.Empty<SepaTransaction>();
        }

        // Nothing in the iterator runs, and nothing is logged, until the caller enumerates the
        // result.
        return ParseBankToCustomerMessage(message, logger);
    }

    /// <summary>
    /// Iterator body: importiert and ignoriert accumulate across all statements, and the closing
    /// summary is logged only if the caller enumerates to the end.
    /// </summary>
    private IEnumerable<SepaTransaction> ParseBankToCustomerMessage(SepaBankToCustomerMessage message, IZahlungsabgleichLogger logger)
    {
        logger.ProgressLog(string.Format(ZahlungResources.SepaDocumentParser_ParseTransactions_Starting, message.Statements.Count), progresspercentage: 0);
        logger.Debug(string.Format(ZahlungResources.SepaDocumentParser_ParseTransactions_Logging_StatementCount, message.Statements.Count));
        var importiert = 0;
        var ignoriert = 0;
        var idxAuszug = 0;
        foreach (var auszug in message.Statements)
        {
            idxAuszug++;
            // The percentage is taken at the start of each statement with integer division, so 4
            // statements give 0, 25, 50 and 75. Count cannot be zero here, since IsOnlyBalance has
            // already rejected messages with no entries.
            logger.ProgressLog(string.Format(ZahlungResources.SepaDocumentParser_ParseStatement_Starting, idxAuszug, auszug.Entries.Count), progresspercentage: (idxAuszug - 1) * 100 / message.Statements.Count);
            logger.Debug(string.Format(ZahlungResources.SepaDocumentParser_ParseStatement_Starting, idxAuszug, auszug.Entries.Count));
            // IBAN falls back to the plain account number and BIC to the bank code. These are
            // resolved before the account check so that the skip message can show the IBAN.
            var accountIBAN = Get(auszug.Account.IBAN.IBAN, auszug.Account.AcctNo);
            var accountBIC = Get(auszug.Account.Servicer.BIC.BIC, auszug.Account.BankCode);
            var accountName = Get(auszug.Account.Name);
            if (!auszug.IsForAccount(CurrentAccount))
            {
                logger.Debug(string.Format(ZahlungResources.SepaDocumentParser_ParseStatement_SkipStatementFromOtherAccount, idxAuszug, accountIBAN, CurrentAccount?.IBAN));
                continue;
            }

            var idxEintrag = 0;
            foreach (var umsatz in auszug.Entries)
            {
                idxEintrag++;
                logger.Debug(string.Format(ZahlungResources.SepaDocumentParser_ParseTransactions_ParseEntry_Starting, idxAuszug, idxEintrag, umsatz.TransactionDetails.Count));
                bool isBookedTransaction;
                // Only Booked and Informational entries go on. Null, Pending and unknown statuses
                // are each counted once as ignored, whatever the number of details.
                switch (umsatz.StatusCode)
                {
                    case SepaStatementEntryStatus.Null:
                        logger.Information(ZahlungResources.SepaDocumentParser_ParseTransactions_ParseEntry_ErrorNull);
                        ignoriert++;
                        continue;
                    case SepaStatementEntryStatus.Booked:
                        isBookedTransaction = true;
                        break;
                    case SepaStatementEntryStatus.Pending:
                        logger.Information(ZahlungResources.SepaDocumentParser_ParseTransactions_ParseEntry_WarningInformational);
                        ignoriert++;
                        continue;
                    case SepaStatementEntryStatus.Informational:
                        isBookedTransaction = false;
                        break;
                    default:
                        logger.Information(string.Format(ZahlungResources.SepaDocumentParser_ParseTransactions_ParseEntry_ErrorUnknown, umsatz.StatusCode));
                        ignoriert++;
                        continue;
                }

                if (!isBookedTransaction && !SupportsNonBookedTransactions)
                {
                    logger.Information(string.Format(ZahlungResources.SepaDocumentParser_ParseTransactions_ParseEntry_IgnoreNonBooked, idxEintrag));
                    ignoriert++;
                    continue;
                }

                // An entry without details counts as one ignored item.
                if (!umsatz.TransactionDetails.Any())
                {
                    logger.Information(ZahlungResources.SepaDocumentParser_ParseTransactions_ParseEntry_ErrorEmpty);
                    ignoriert++;
                    continue;
                }

                var idxTransaktion = 0;
                foreach (var transaktionsDetail in umsatz.TransactionDetails)
                {
                    idxTransaktion++;
                    logger.Debug(string.Format(ZahlungResources.SepaDocumentParser_ParseTransactions_ParseTransactionDetail_Starting, idxAuszug, idxEintrag, idxTransaktion));
                    var transaction = new SepaTransaction
                    {
                        AccountIBAN = accountIBAN,
                        AccountBIC = accountBIC,
                        AccountName = accountName,
                        Date = transaktionsDetail.TransactionDateTime
                    };
                    // Date fallback order: the detail's TransactionDateTime, then the entry's
                    // BookingDate, then its ValueDate.
                    if (transaction.Date == default)
                    {
                        transaction.Date = umsatz.BookingDate;
                    }

                    if (transaction.Date == default)
                    {
                        transaction.Date = umsatz.ValueDate;
                    }

                    // A missing date rejects only booked transactions. Informational ones can be
                    // yielded with a default Date.
                    if (transaction.Date == default && isBookedTransaction)
                    {
                        logger.Information(string.Format(ZahlungResources.SepaDocumentParser_ParseTransactions_PraseTransaction_ErrorMissingDate, idxAuszug, idxEintrag, idxTransaktion));
                        ignoriert++;
                        continue;
                    }

                    var amount = 0m;
                    string currency = null;
                    // With exactly one detail, the entry amount wins even if the detail has its
                    // own amount. With several details, each uses its own amount. If neither
                    // source is found, amount stays 0 and the transaction is rejected below.
                    if (umsatz.TransactionDetails.Count == 1 && umsatz.Amount != null)
                    {
                        amount = umsatz.Amount.Value;
                        currency = umsatz.Amount.Currency;
                    }
                    else if (transaktionsDetail.Amount != null)
                    {
                        amount = transaktionsDetail.Amount.Value;
                        currency = transaktionsDetail.Amount.Currency;
                    }

                    // Missing amounts and explicit zero amounts are both rejected here.
                    if (amount == 0.0m)
                    {
                        logger.Information(string.Format(ZahlungResources.SepaDocumentParser_ParseTransactions_ParseTransaction_ErrorEmpty, idxAuszug, idxEintrag, idxTransaktion));
                        ignoriert++;
                        continue;
                    }

                    if (string.IsNullOrWhiteSpace(currency))
                    {
                        logger.Information(string.Format(ZahlungResources.SepaDocumentParser_ParseTransactions_ParseTransaction_ErrorMissingCurrency, idxAuszug, idxEintrag, idxTransaktion));
                        ignoriert++;
                        continue;
                    }

                    transaction.Amount = new SepaAmount(amount, currency);
                    // The counterparty is chosen from the debit flag of the entry or the detail.
                    // See GetSepaParty.
                    var sepaParty = GetSepaParty(umsatz, transaktionsDetail);
                    // Name fallback order: the party's name, then its other identification, then
                    // the account owner's name.
                    transaction.Name = Get(sepaParty.Identification.Name, sepaParty.Identification.OtherIdentification.Identification, sepaParty.Account.Owner.Name);
                    transaction.IBAN = Get(sepaParty.Account.IBAN.IBAN, sepaParty.Account.AcctNo);
                    // BIC fallback order: the account servicer's BIC, then the institution's BIC,
                    // then the institution's other id.
                    transaction.BIC = Get(sepaParty.Account.Servicer.BIC.BIC, sepaParty.Institution.BIC.BIC, sepaParty.Institution.OtherId);
                    transaction.Purpose = GetVerwendungszweck(transaktionsDetail);
                    transaction.EndToEndId = transaktionsDetail.EndToEndId;
                    transaction.MandateId = transaktionsDetail.MandateIdentification;
                    transaction.IsBooked = isBookedTransaction;
                    transaction.TypeCode = transaktionsDetail.BankTransactionCode;

                    // importiert is incremented only when the caller asks for the next element, so
                    // it misses the last item if enumeration stops right after it.
                    yield return transaction;
                    importiert++;
                }
            }
        }

        // Logged once, after the last statement. The statement total includes statements skipped
        // for another account.
        logger.Information(string.Format(ZahlungResources.SepaDocumentParser_ParseTransactions_Finished, message.Statements.Count, importiert, ignoriert));
    }


    private bool IsOnlyBalance(SepaBankToCustomerMessage message)
    {
        // Also true when the message has no statements at all.
        return !message.Statements.SelectMany(statement => statement.Entries).Any();
    }

    /// <summary>
    /// Returns the first non-blank source in this order: unstructured remittance text, creditor
    /// reference, structured creditor reference, first proprietary reference, additional
    /// information. Returns an empty string, never null.
    /// </summary>
    private static string GetVerwendungszweck(SepaTransactionDetails transaktionsDetail)
    {
        if (!string.IsNullOrWhiteSpace(transaktionsDetail.RemittanceInformation))
        {
            return transaktionsDetail.RemittanceInformation;
        }

        if (!string.IsNullOrWhiteSpace(transaktionsDetail.CreditorReferenceInformation))
        {
            return transaktionsDetail.CreditorReferenceInformation;
        }

        if (!string.IsNullOrWhiteSpace(transaktionsDetail.RemittanceInformationObject?.Structured?.CreditorReference))
        {
            return transaktionsDetail.RemittanceInformationObject.Structured.CreditorReference;
        }

        var output = transaktionsDetail.ReferencesProprietary?.Values.FirstOrDefault();
        if (!string.IsNullOrWhiteSpace(output))
        {
            return output;
        }

        if (!string.IsNullOrWhiteSpace(transaktionsDetail.AdditionalTransactionInformation))
        {
            return transaktionsDetail.AdditionalTransactionInformation;
        }

        return string.Empty;
    }

    /// <summary>
    /// Returns the first of the first three arguments that is neither null nor empty, otherwise
    /// fourth as it is, which may be null. Whitespace counts as a value here. For example, Get("",
    /// null, "X") returns "X" and Get(null) returns null.
    /// </summary>
    private static string Get(string first, string second = null, string third = null, string fourth = null)
    {
        if (!string.IsNullOrEmpty(first))
        {
            return first;
        }

        if (!string.IsNullOrEmpty(second))
        {
            return second;
        }

        if (!string.IsNullOrEmpty(third))
        {
            return third;
        }

        return fourth;
    }

    private static SepaPartyDetails GetSepaParty(SepaStatementEntry umsatz, SepaTransactionDetails transaktionsDetail)
    {
        // A debit flag on either the entry or the detail selects the creditor side. Credits and
        // missing amounts fall through to the debtor side.
        if (umsatz.Amount?.IsDebit == true || transaktionsDetail.Amount?.IsDebit == true)
        {
            return SepaPartyDetails.FromCreditor(transaktionsDetail);
        }

        return SepaPartyDetails.FromDebtor(transaktionsDetail);
    }

    private bool IsMessageTypeSupported(SepaMessageType messageType)
    {
        // Statement, notification and account report messages are accepted. Null and the
        // initiation and status types are rejected quietly, and any other value throws.
        return messageType switch
        {
            SepaMessageType.Null => false,
            SepaMessageType.CustomerCreditTransferInitiation => false,
            SepaMessageType.CustomerPaymentStatusReport => false,
            SepaMessageType.CustomerDirectDebitInitiation => false,
            SepaMessageType.BankToCustomerStatement => true,
            SepaMessageType.BankToCustomerDebitCreditNotification => true,
            SepaMessageType.BankToCustomerAccountReport => true,
            _ => throw new InvalidOperationException($"Unbekannter {nameof(SepaMessageType)} {messageType}")
        };
    }
}
