// Stand-in for the banking SDK's payment block of a pain.001 (not served by NuGet): one debtor account, one execution
// date and its transfers.
using System;
using System.Collections.Generic;

namespace Galvira.Sepa
{
    public sealed class SepaCreditTransferPaymentInformation
    {
        public SepaPartyIdentification Debtor { get; } = new SepaPartyIdentification();

        public SepaIBAN DebtorAccountIBAN { get; set; }

        public SepaBIC DebtorAgentBIC { get; set; }

        public DateTime RequestedExecutionDate { get; set; }

        public SepaTriState BatchBooking { get; set; }

        public List<SepaCreditTransferTransactionInformation> TransactionInformations { get; } = new List<SepaCreditTransferTransactionInformation>();
    }
}
