/*
 * Bundles a downloaded settlement report with its raw bytes and the list rows parsed from it, and
 * derives a CSV file name from the report's document ID.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.SettlementList
{
    internal sealed class SettlementReportContent
    {
        #region Constructors

        public SettlementReportContent(
            global::Amazon.Pay.API.WebStore.Types.Report report,
            SettlementEntryListViewItem[] items,
            byte[] content)
        {
            Report = report;
            Content = content;
            Items = items;
        }

        #endregion

        #region Properties

        public global::Amazon.Pay.API.WebStore.Types.Report Report { get; }

        public byte[] Content { get; }

        public SettlementEntryListViewItem[] Items { get; }

        /// <summary>
        /// For a document ID of R1 this yields R1.csv.
        /// </summary>
        public string Name => Report.ReportDocumentId + ".csv";

        #endregion
    }
}
