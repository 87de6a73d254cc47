using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database.Entities.Verkauf;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>The Wawi's cancellation reasons that stand for SCX channels' reasons (Verkauf.tAuftragStornogrund.cScxMapping).</summary>
public class AuftragStornogrundRepository
{
    private readonly ScxSqlLoggerAdapter _sql;

    public AuftragStornogrundRepository(ScxSqlLoggerAdapter sql)
    {
        _sql = sql;
    }

    /// <summary>The reasons that stand for these channel reasons; none for none.</summary>
    public IList<AuftragStornogrundEntity> FindAllForScxCancellationReasons(IEnumerable<string> scxReasons)
    {
        var reasons = scxReasons.Where(reason => !string.IsNullOrEmpty(reason)).Distinct().ToList();
        return reasons.Count == 0
            ? new List<AuftragStornogrundEntity>()
            : _sql.CaptureSqlQuery<AuftragStornogrundEntity>("SELECT kAuftragStornogrund, cScxMapping FROM Verkauf.tAuftragStornogrund WHERE cScxMapping IN @Reasons", new { Reasons = reasons });
    }
}
