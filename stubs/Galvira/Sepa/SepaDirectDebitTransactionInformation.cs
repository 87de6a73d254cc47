// Stand-in for the banking SDK's debit of a pain.008 payment block (not served by NuGet).
using System;

namespace Galvira.Sepa
{
    public sealed class SepaDirectDebitTransactionInformation
    {
        public string EndToEndId { get; set; }

        public decimal Amount { get; set; }

        public string AmountCurrency { get; set; } = "EUR";

        public string MandateIdentification { get; set; }

        public DateTime MandateDateOfSignature { get; set; }

        public SepaPartyIdentification Debtor { get; } = new SepaPartyIdentification();

        public SepaIBAN DebtorAccountIBAN { get; set; }

        public SepaBIC DebtorAgentBIC { get; set; }

        public string RemittanceInformation { get; set; }
    }
}
