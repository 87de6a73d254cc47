/*
 * Builds a pain.001.001.03 SEPA credit-transfer document that pays many creditors from one debtor
 * account. CreatePain gets the message info, and the initiation message through an out argument,
 * then wraps both in a SepaDocument. The message holds one payment information block for the
 * debtor, and each payment request becomes one transaction inside that block.
 */
using System;
using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using Galvira.Sepa;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

internal class SepaDocumentBuilder
{
    public SepaDocument CreatePain(SepaDebitor debitor, IEnumerable<IZahlungsabgleichZahlungsausgangRequest> paymentRequests, bool batchBooking)
    {
        // Arguments are evaluated left to right, so CreateSepaPainMessage has assigned pain before
        // it is passed as the second argument.
        return new SepaDocument(CreateSepaPainMessage(debitor, paymentRequests, batchBooking, out var pain), pain);
    }

    private static SepaMessageInfo CreateSepaPainMessage(SepaDebitor debitor,
        IEnumerable<IZahlungsabgleichZahlungsausgangRequest> paymentRequests, bool batchBooking,
        out SepaCreditTransferPaymentInitiation pain)
    {
        var messageInfo = SepaMessageInfo.Create(SepaWellKnownMessageInfos.pain_001_001_03);
        pain = (SepaCreditTransferPaymentInitiation)messageInfo.NewMessage();
        var debtorName = debitor.AccountHolder.ParseSepaName();
        
        // If the holder name is blank after parsing, the placeholder UNBEKANNT names both the
        // initiating party and the debtor, so neither is sent empty.
        if (string.IsNullOrWhiteSpace(debtorName))
            debtorName = "UNBEKANNT";

        pain.InitiatingParty.Name = debtorName;
        var paymentInfo = CreatePaymentInfo(debitor, paymentRequests, batchBooking, debtorName);
        pain.PaymentInformations.Add(paymentInfo);
        return messageInfo;
    }

    private static SepaCreditTransferPaymentInformation CreatePaymentInfo(
        SepaDebitor debitor,
        IEnumerable<IZahlungsabgleichZahlungsausgangRequest> paymentRequests,
        bool batchBooking, string debtorName)
    {
        var paymentInfo = CreatePaymentInfo(debitor, batchBooking, debtorName);

        // The requests are enumerated once. An empty sequence yields a block with no transactions.
        foreach (var paymentRequest in paymentRequests)
        {
            var transaction = CreateTransaction(paymentRequest);
            paymentInfo.TransactionInformations.Add(transaction);
        }

        return paymentInfo;
    }

    private static SepaCreditTransferTransactionInformation CreateTransaction(
        IZahlungsabgleichZahlungsausgangRequest paymentRequest)
    {
        var transaction = new SepaCreditTransferTransactionInformation()
        {
            Creditor =
            {
                Name = paymentRequest.Data.EmpfaengerName.ParseSepaName()
            },
            CreditorAccountIBAN = paymentRequest.Data.EmpfaengerKonto.ParseIBAN(SepaParty.Receiver),
            CreditorAgentBIC =
                paymentRequest.Data.EmpfaengerKontozusatz.ParseBICOrDefault(SepaParty.Receiver)
        };

        // Rounds to cents with midpoints away from zero: 12.345 becomes 12.35 and -12.345 becomes
        // -12.35.
        transaction.Amount = decimal.Round(paymentRequest.Data.Betrag, 2, MidpointRounding.AwayFromZero);
        transaction.RemittanceInformation = paymentRequest.Data.Verwendungszweck.ParseSepaRemittanceInformation();
        transaction.AmountCurrency = paymentRequest.Data.WaehrungIso.EnforceCharset('.');

        return transaction;
    }

    private static SepaCreditTransferPaymentInformation CreatePaymentInfo(
        SepaDebitor debitor,
        bool batchBooking,
        string debtorName)
    {
        // The execution date is the local time at build. BatchBooking turns the flag into an
        // explicit True or False of the tri-state.
        var paymentInfo = new SepaCreditTransferPaymentInformation()
        {
            Debtor =
            {
                Name = debtorName
            },
            DebtorAccountIBAN = debitor.IBAN.ParseIBAN(SepaParty.Sender),
            DebtorAgentBIC = debitor.BIC.ParseBICOrDefault(SepaParty.Sender),
            RequestedExecutionDate = DateTime.Now,
            BatchBooking = batchBooking ? SepaTriState.True : SepaTriState.False,
        };

        return paymentInfo;
    }
}
