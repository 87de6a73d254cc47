/*
 * A disposable reader that yields settlement entries from the report bytes set on Content.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client
{
    internal interface ISettlementReportReader : IDisposable
    {
        byte[] Content { get; set; }

        IEnumerable<SettlementEntry> GetSettlementEntries();
    }
}
