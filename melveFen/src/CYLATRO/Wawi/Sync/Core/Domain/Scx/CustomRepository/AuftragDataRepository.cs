using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository;

/// <summary>
/// The SCX order lines with the Wawi's orders and positions they stand for (in no file, written from the status update and
/// the cancellations that read them); each statement goes into the shop's log.
/// </summary>
public class AuftragDataRepository
{
    private const string AuftragDataSql = @"SELECT tAuftrag.cExterneAuftragsnummer, tOrderItem.cOrderItemId, tOrderItem.kOrderItem, tAuftrag.kAuftrag,
	tAuftragPosition.kAuftragPosition, tAuftrag.kShop, tAuftrag.kVersandart, tAuftrag.dErstellt, tAuftragPosition.nType, tAuftragPosition.fAnzahl,
	ISNULL(tAuftragPositionEckdaten.fAnzahlOffen, tAuftragPosition.fAnzahl) AS fAnzahlOffen,
	tAuftragPosition.fAnzahl - ISNULL(tAuftragPositionEckdaten.fAnzahlOffen, tAuftragPosition.fAnzahl) AS fAnzahlGeliefert,
	tAuftragPosition.fVkNetto, tAuftragPosition.fMwSt, tShopScx.cChannelDisplayName, tOrder.cPaymentReference, tOrder.cPaymentMethod,
	tOrderItem.nItemPaymentStatus
FROM SCX.tOrder
JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tOrder.kAuftrag
JOIN SCX.tOrderItem ON tOrderItem.kOrder = tOrder.kOrder
JOIN Verkauf.tAuftragPosition ON tAuftragPosition.kAuftragPosition = tOrderItem.kAuftragPosition
LEFT JOIN Verkauf.tAuftragPositionEckdaten ON tAuftragPositionEckdaten.kAuftragPosition = tAuftragPosition.kAuftragPosition
LEFT JOIN dbo.tShopScx ON tShopScx.kShop = tAuftrag.kShop
WHERE tAuftrag.cExterneAuftragsnummer IN @OrderIds";

    private readonly ScxSqlLoggerAdapter _sql;

    public AuftragDataRepository(IScxLogger logger, IDbConnection connection)
    {
        _sql = new ScxSqlLoggerAdapter(logger as ScxLogger ?? new ScxLogger(logger), connection);
    }

    /// <summary>The lines of the seller's orders of the channel with these order numbers; none for none.</summary>
    public IList<AuftragDataEntity> FindBySellerIdAndOrderIds(string sellerId, string channel, IEnumerable<string> orderIds)
    {
        var ids = orderIds.Distinct().ToList();
        return ids.Count == 0
            ? new List<AuftragDataEntity>()
            : _sql.CaptureSqlQuery<AuftragDataEntity>(AuftragDataSql + @"
	AND tOrder.cSellerId = @SellerId
	AND tOrder.cChannel = @Channel;", new { OrderIds = ids, SellerId = sellerId, Channel = channel });
    }

    /// <summary>The lines of the SCX orders with these order numbers, whichever seller and channel; none for none.</summary>
    public IList<AuftragDataEntity> FindByOrderIds(IEnumerable<string> orderIds)
    {
        var ids = orderIds.Distinct().ToList();
        return ids.Count == 0
            ? new List<AuftragDataEntity>()
            : _sql.CaptureSqlQuery<AuftragDataEntity>(AuftragDataSql + ";", new { OrderIds = ids });
    }

    /// <summary>The components of the article's bill of materials (dbo.tStueckliste) with their count per parent.</summary>
    public IList<ScxStuecklisteEntity> FindStuecklisteByVaterArtikel(int vaterArtikelId)
    {
        return _sql.CaptureSqlQuery<ScxStuecklisteEntity>(@"SELECT tStueckliste.kArtikel, tStueckliste.fAnzahl
FROM dbo.tStueckliste
JOIN dbo.tArtikel ON tArtikel.kStueckliste = tStueckliste.kStueckliste
WHERE tArtikel.kArtikel = @VaterArtikelId;", new { VaterArtikelId = vaterArtikelId });
    }
}
