// Stand-in for the banking SDK's payment block of a pain.008 (not served by NuGet): one creditor account and creditor id,
// one collection date and sequence, and its debits.
using System;
using System.Collections.Generic;

namespace Galvira.Sepa
{
    public sealed class SepaDirectDebitPaymentInformation
    {
        public SepaPartyIdentification Creditor { get; } = new SepaPartyIdentification();

        public SepaIBAN CreditorAccountIBAN { get; set; }

        public SepaBIC CreditorAgentBIC { get; set; }

        /// <summary>The creditor identifier (Gläubiger-ID).</summary>
        public string CreditorSchemeIdentification { get; set; }

        public DateTime RequestedCollectionDate { get; set; }

        public SepaSequenceType SequenceType { get; set; }

        public SepaTriState BatchBooking { get; set; }

        public List<SepaDirectDebitTransactionInformation> TransactionInformations { get; } = new List<SepaDirectDebitTransactionInformation>();
    }
}
