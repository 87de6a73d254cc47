using CYLATRO.Data.Contracts.TransferObjects.Sync;
using prireTec.DbaLayer.Zahlungsabgleich.Repository;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the Amazon reconciliation log's sessions (dbo.tAmazonabgleichLogsitzung; nTyp 3 the VCS self-invoice run, as
    /// its SQL log target writes them) with their user's name, newest first, as the marketplace log viewer's filter narrows
    /// them. A session without an end is still running (<see cref="LogsitzungStatus.Unknown"/>).
    /// </summary>
    public class AmazonLogsitzungRepository : LogsitzungRepository
    {
        /// <summary>The nTyp the VCS self-invoice log target gives its sessions.</summary>
        private const int VcsSelfInvoiceTyp = 3;

        public AmazonLogsitzungRepository()
            : base("tAmazonabgleichLogsitzung", nTyp => nTyp == VcsSelfInvoiceTyp ? LogsitzungTyp.VcsSelfInvoice : LogsitzungTyp.RevenueAmazon)
        {
        }
    }
}
