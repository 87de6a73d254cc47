using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>The Wawi's invoices that a channel's invoice documents name by their number.</summary>
public class SimpleExternalInvoiceRepository
{
    private readonly ScxSqlLoggerAdapter _sql;

    public SimpleExternalInvoiceRepository(ScxSqlLoggerAdapter sql)
    {
        _sql = sql;
    }

    /// <summary>The invoices of Rechnung.tRechnung with these numbers; none for none.</summary>
    public List<SimpleExternalInvoiceEntity> GetEntities(List<string> invoiceNumbers)
    {
        return invoiceNumbers.Count == 0
            ? new List<SimpleExternalInvoiceEntity>()
            : _sql.CaptureSqlQuery<SimpleExternalInvoiceEntity>("SELECT kRechnung, cRechnungsnr FROM Rechnung.tRechnung WHERE cRechnungsnr IN @Numbers", new { Numbers = invoiceNumbers }).ToList();
    }
}
