using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Contracts.Enums;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>The SCX seller shops' channel settings (dbo.tShopScx).</summary>
public class ScxChannelRepository
{
    private readonly ScxSqlLoggerAdapter _sql;

    public ScxChannelRepository(ScxSqlLoggerAdapter sql)
    {
        _sql = sql;
    }

    /// <summary>How the shop's invoices reach the channel (tShopScx.nInvoiceDocumentTransferType); without a setting the Wawi makes them.</summary>
    public ScxInvoiceDocumentTransferType GetInvoiceDocumentTransferTypeByShopId(int shopId)
    {
        var typ = _sql.CaptureSqlScalar<int?>("SELECT tShopScx.nInvoiceDocumentTransferType FROM dbo.tShopScx WHERE tShopScx.kShop = @ShopId", new { ShopId = shopId });
        return typ.HasValue ? (ScxInvoiceDocumentTransferType)typ.Value : ScxInvoiceDocumentTransferType.ScxWawiInvoiceDocumentTransferType;
    }
}
