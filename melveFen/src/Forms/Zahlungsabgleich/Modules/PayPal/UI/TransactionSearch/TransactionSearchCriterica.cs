/*
 * Immutable search input: a date range plus an optional transaction id, which is null when
 * omitted.
 */
using System;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.TransactionSearch
{
    internal struct TransactionSearchCriterica
    {
        /// <summary>
        /// Both dates are stored as given, with no check that RangeFrom comes before RangeTo.
        /// </summary>
        public TransactionSearchCriterica(DateTime rangeFrom, DateTime rangeTo, string? transactionId = default)
        {
            RangeFrom = rangeFrom;
            RangeTo = rangeTo;
            TransactionId = transactionId;
        }

        public string? TransactionId { get; }
        public DateTime RangeFrom { get; }
        public DateTime RangeTo { get; }
    }
}
