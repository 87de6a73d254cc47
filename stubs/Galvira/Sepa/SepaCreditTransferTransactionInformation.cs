// Stand-in for the banking SDK's credit transfer of a pain.001 payment block (not served by NuGet).
namespace Galvira.Sepa
{
    public sealed class SepaCreditTransferTransactionInformation
    {
        public decimal Amount { get; set; }

        public string AmountCurrency { get; set; } = "EUR";

        public SepaPartyIdentification Creditor { get; } = new SepaPartyIdentification();

        public SepaIBAN CreditorAccountIBAN { get; set; }

        public SepaBIC CreditorAgentBIC { get; set; }

        public string RemittanceInformation { get; set; }
    }
}
