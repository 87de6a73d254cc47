/*
 * Holds two mutable lists, both created empty, that gather transaction details and raw JSON
 * strings separately.
 */
using System.Collections.Generic;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public sealed class CombinedTransactionsResponse
    {
        /// <summary>
        /// The list is get-only, but items can be appended to it. It is never null because it
        /// starts empty.
        /// </summary>
        public List<TransactionDetail> Transactions { get; } = new List<TransactionDetail>();

        public List<string> RawContents { get; } = new List<string>();
    }
}
