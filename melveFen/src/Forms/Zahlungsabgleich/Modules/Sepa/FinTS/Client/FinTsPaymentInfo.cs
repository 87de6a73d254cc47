/*
 * Carries one outgoing payment to a creditor, passing each input through the SEPA parse helpers
 * with the receiver as party before storing it.
 */
using System;
using Galvira.Sepa;

#nullable enable
namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.Client
{
    public class FinTsPaymentInfo
    {
        public FinTsPaymentInfo(string creditor, string creditorAccountIBAN, string creditorAgentBIC, decimal amount, string remittanceInformation)
        {
            CreditorName = creditor.ParseSepaName();
            CreditorAccountIBAN = creditorAccountIBAN.ParseIBAN(SepaParty.Receiver);
            CreditorAgentBIC = creditorAgentBIC.ParseBICOrDefault(SepaParty.Receiver);
            // Rounds to cents with midpoints away from zero, e.g. 10.005 becomes 10.01 and -10.005
            // becomes -10.01.
            Amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
            RemittanceInformation = remittanceInformation.ParseSepaRemittanceInformation();
        }

        public string CreditorName { get; set; }

        public SepaIBAN CreditorAccountIBAN { get; set; }

        public SepaBIC CreditorAgentBIC { get; set; }

        public decimal Amount { get; set; }

        public string RemittanceInformation { get; set; }
    }
}
