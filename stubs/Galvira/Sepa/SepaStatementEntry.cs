// Stand-in for the banking SDK's statement entry (not served by NuGet): one booking with its details.
using System;
using System.Collections.Generic;

namespace Galvira.Sepa
{
    public sealed class SepaStatementEntry
    {
        public SepaAmountWithCurrency Amount { get; set; }

        public SepaStatementEntryStatus StatusCode { get; set; }

        public DateTime BookingDate { get; set; }

        public DateTime ValueDate { get; set; }

        public List<SepaTransactionDetails> TransactionDetails { get; } = new List<SepaTransactionDetails>();
    }
}
