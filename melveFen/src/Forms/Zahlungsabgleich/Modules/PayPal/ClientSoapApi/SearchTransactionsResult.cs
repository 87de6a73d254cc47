using System;
using PayPalSoapApi;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.ClientSoapApi
{
    /// <summary>
    /// The answer to one interval of a transaction search: the interval, the transactions found, and how the paged
    /// fetch goes on.
    /// </summary>
    internal sealed class SearchTransactionsResult
    {
        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        public PaymentTransactionSearchResultType[] Transactions { get; set; }

        public ContinuationMode ContinuationMode { get; set; } = ContinuationMode.ContinueNextInterval;

        /// <summary>Whether PayPal refused the interval's end as more than three years ago.</summary>
        public bool EndDateTooOld { get; set; }
    }
}
