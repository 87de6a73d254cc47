using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>The Wawi's credit notes that a channel's credit note documents name by their number.</summary>
public class SimpleExternalInvoiceCorrectionRepository
{
    private readonly ScxSqlLoggerAdapter _sql;

    public SimpleExternalInvoiceCorrectionRepository(ScxSqlLoggerAdapter sql)
    {
        _sql = sql;
    }

    /// <summary>The credit notes of dbo.tGutschrift with these numbers; none for none.</summary>
    public List<SimpleExternalInvoiceCorrectionEntity> GetEntities(List<string> invoiceNumbers)
    {
        return invoiceNumbers.Count == 0
            ? new List<SimpleExternalInvoiceCorrectionEntity>()
            : _sql.CaptureSqlQuery<SimpleExternalInvoiceCorrectionEntity>("SELECT kGutschrift, cGutschriftNr FROM dbo.tGutschrift WHERE cGutschriftNr IN @Numbers", new { Numbers = invoiceNumbers }).ToList();
    }
}
