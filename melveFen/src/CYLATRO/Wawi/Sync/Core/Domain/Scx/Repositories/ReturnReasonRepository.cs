/*
 * Reads the return reasons through the shared logged SQL adapter; its one query takes no
 * parameters.
 */
using System.Collections.Generic;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>The Wawi's return reasons that stand for SCX channels' reasons (dbo.tRMGrund.cScxMapping).</summary>
public class ReturnReasonRepository
{
    private readonly ScxSqlLoggerAdapter _sql;

    public ReturnReasonRepository(ScxSqlLoggerAdapter sql)
    {
        _sql = sql;
    }

    /// <summary>
    /// Rows whose cScxMapping is NULL are left out, so every reason returned carries a mapping.
    /// </summary>
    public IList<ReturnReasonEntity> FindAll()
    {
        return _sql.CaptureSqlQuery<ReturnReasonEntity>("SELECT kRMGrund, cScxMapping FROM dbo.tRMGrund WHERE cScxMapping IS NOT NULL");
    }
}
