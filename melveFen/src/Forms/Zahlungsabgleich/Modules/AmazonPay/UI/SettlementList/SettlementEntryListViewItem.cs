/*
 * Adapts one parsed settlement-report entry to a list view row. Each public property carries a
 * ListViewColumn attribute giving its header and DisplayIndex, numbered 1 to 16 in declaration
 * order, so these attributes set the list view's columns. All values come from the entry except
 * the report date, which comes from the report the entry was read from. Nothing is copied, so
 * every read goes to the wrapped objects.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.SettlementList
{
    internal sealed class SettlementEntryListViewItem
    {
        #region Fields

        /// <summary>
        /// The report this entry belongs to; it is used only for its creation time.
        /// </summary>
        private readonly global::Amazon.Pay.API.WebStore.Types.Report _report;
        /// <summary>
        /// Supplies every column except the report date.
        /// </summary>
        private readonly melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client.SettlementEntry _entry;

        #endregion

        #region Constructors

        /// <summary>
        /// Both arguments are stored as given without checks; a null argument only fails when a
        /// property that reads it is accessed.
        /// </summary>
        public SettlementEntryListViewItem(
            global::Amazon.Pay.API.WebStore.Types.Report report,
            melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client.SettlementEntry entry)
        {
            _report = report;
            _entry = entry;
        }

        #endregion

        #region Properties

        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Bericht (Id)", DisplayIndex = 1)]
        public string SettlementId => _entry.SettlementId;

        /// <summary>
        /// Shows when the report was created, which can differ from the posting date of the
        /// individual transaction in the next column.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Bericht (Datum)", DisplayIndex = 2)]
        public System.DateTime ReportCreatedTime => _report.CreatedTime;

        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("TransactionPostedDate", DisplayIndex = 3)]
        public System.DateTime TransactionPostedDate => _entry.TransactionPostedDate;

        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("AmazonTransactionId", DisplayIndex = 4)]
        public string AmazonTransactionId => _entry.AmazonTransactionId;

        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("SellerReferenceId", DisplayIndex = 5)]
        public string SellerReferenceId => _entry.SellerReferenceId;

        /// <summary>
        /// The header reads TransactionType, while the property exposes the entry's text form,
        /// TransactionTypeText.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("TransactionType", DisplayIndex = 6)]
        public string TransactionTypeText => _entry.TransactionTypeText;

        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("AmazonOrderReferenceId", DisplayIndex = 7)]
        public string AmazonOrderReferenceId => _entry.AmazonOrderReferenceId;

        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("SellerOrderId", DisplayIndex = 8)]
        public string SellerOrderId => _entry.SellerOrderId;

        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("StoreName", DisplayIndex = 9)]
        public string StoreName => _entry.StoreName;

        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("CurrencyCode", DisplayIndex = 10)]
        public string CurrencyCode => _entry.CurrencyCode;

        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("TransactionDescription", DisplayIndex = 11)]
        public string TransactionDescription => _entry.TransactionDescription;

        /// <summary>
        /// This amount and the following fee and net columns are passed through unchanged from the
        /// entry; no totals are computed here.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("TransactionAmount", DisplayIndex = 12)]
        public decimal TransactionAmount => _entry.TransactionAmount;

        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("TransactionPercentageFee", DisplayIndex = 13)]
        public decimal TransactionPercentageFee => _entry.TransactionPercentageFee;

        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("TransactionFixedFee", DisplayIndex = 14)]
        public decimal TransactionFixedFee => _entry.TransactionFixedFee;

        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("TotalTransactionFee", DisplayIndex = 15)]
        public decimal TotalTransactionFee => _entry.TotalTransactionFee;

        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("NetTransactionAmount", DisplayIndex = 16)]
        public decimal NetTransactionAmount => _entry.NetTransactionAmount;

        #endregion
    }
}
