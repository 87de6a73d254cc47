using System.Collections.Generic;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>What the SCX orders take from the Wawi's own data.</summary>
public class ScxOrderDataRepository
{
    private readonly ScxSqlLoggerAdapter _sql;

    public ScxOrderDataRepository(ScxSqlLoggerAdapter sql)
    {
        _sql = sql;
    }

    /// <summary>
    /// The orders' custom field (dbo.tAttribut of orders, nBezugstyp 1) that marks a WEEE take-back of the old device,
    /// by its name 'WeeePickup' (chosen: no file names the field); an empty entity where the Wawi has none.
    /// </summary>
    public ScxWawiAttributeEntity GetWeeePickupAttribute()
    {
        var attribute = _sql.CaptureSqlQuery<ScxWawiAttributeEntity>(@"SELECT TOP 1 tAttribut.kAttribut, tAttribut.cGruppeName
FROM dbo.tAttribut
JOIN dbo.tAttributSprache ON tAttributSprache.kAttribut = tAttribut.kAttribut AND tAttributSprache.kSprache = 0
WHERE tAttribut.nBezugstyp = @Bezugstyp AND tAttributSprache.cName = @Name", new { Bezugstyp = 1, Name = "WeeePickup" });
        return attribute.Count > 0 ? attribute[0] : new ScxWawiAttributeEntity();
    }

    /// <summary>The SCX orders (SCX.tOrder) kept beside these Wawi orders; none for none.</summary>
    public IList<ScxAuftragToOrderEntity> FindByAuftragIds(List<int> auftragIds)
    {
        return auftragIds.Count == 0
            ? new List<ScxAuftragToOrderEntity>()
            : _sql.CaptureSqlQuery<ScxAuftragToOrderEntity>("SELECT kAuftrag, kOrder FROM SCX.tOrder WHERE kAuftrag IN @AuftragIds", new { AuftragIds = auftragIds });
    }
}
