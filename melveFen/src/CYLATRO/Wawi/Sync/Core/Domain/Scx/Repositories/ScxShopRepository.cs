/*
 * Reads the seller shops through the shared logged SQL adapter. The two queries fill different
 * columns: only FindAll reads nRemainingQuantitySupported, kFirma and kVersandart, and only
 * FindActive reads nSaveDocuments, so callers must use the one whose columns they need.
 */
using System.Collections.Generic;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>The SCX seller shops (dbo.tShopScx).</summary>
public class ScxShopRepository
{
    private readonly ScxSqlLoggerAdapter _sql;

    public ScxShopRepository(ScxSqlLoggerAdapter sql)
    {
        _sql = sql;
    }

    public IList<ShopEntity> FindAll()
    {
        // Takes every seller shop with no join to dbo.tShop, so blocked shops are included.
        return _sql.CaptureSqlQuery<ShopEntity>(@"SELECT tShopScx.kShop, tShopScx.cChannel, tShopScx.cSellerId, tShopScx.cChannelDisplayName,
	tShopScx.nRemainingQuantitySupported, tShopScx.kFirma, tShopScx.kZahlungsart, tShopScx.kVersandart
FROM dbo.tShopScx");
    }

    /// <summary>The seller shops whose shop is not blocked (dbo.tShop.nGesperrt).</summary>
    public IList<ShopEntity> FindActive()
    {
        // The inner join also drops seller shops that have no dbo.tShop row.
        return _sql.CaptureSqlQuery<ShopEntity>(@"SELECT tShopScx.kShop, tShopScx.cSellerId, tShopScx.nSaveDocuments, tShopScx.kZahlungsart, tShopScx.cChannel, tShopScx.cChannelDisplayName
FROM dbo.tShopScx
JOIN dbo.tShop ON tShop.kShop = tShopScx.kShop
WHERE tShop.nGesperrt = 0");
    }
}
