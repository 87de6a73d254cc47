using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>
/// The repositories of the SCX sync core that its services reach through the context's database adapter
/// (<c>ScxContext.DatabaseAdapter</c>; in no file, written from the order creation that calls them), each running its
/// statements through the shop's logged statements (<see cref="ScxSqlLoggerAdapter"/>). The columns and tables that no file
/// names are chosen (prireTec/sql/Scx.Marktplatzverwaltung.sql).
/// </summary>
public class ScxRepositoryCollection
{
    public ScxRepositoryCollection(ScxSqlLoggerAdapter sql)
    {
        ScxChannelRepository = new ScxChannelRepository(sql);
        OrderRepository = new ScxOrderDataRepository(sql);
        OrderDataRepository = OrderRepository;
        SimpleExternalInvoiceRepository = new SimpleExternalInvoiceRepository(sql);
        SimpleExternalInvoiceCorrectionRepository = new SimpleExternalInvoiceCorrectionRepository(sql);
        OrderInvoiceEventRepository = new ScxOrderInvoiceEventRepository(sql);
        ShopRepository = new ScxShopRepository(sql);
        AuftragStornogrundRepository = new AuftragStornogrundRepository(sql);
        ScxOrderReturnMappingRepository = new ScxOrderReturnMappingRepository(sql);
        FailedEventRepository = new FailedEventRepository(sql);
        ReturnReasonRepository = new ReturnReasonRepository(sql);
        ReturnOrderRepository = new ReturnOrderRepository(sql);
        ReturnOrderItemRepository = new ReturnOrderItemRepository(sql);
        OrderReturnDataRepository = new OrderReturnDataRepository(sql);
    }

    public ScxChannelRepository ScxChannelRepository { get; }

    public ScxOrderDataRepository OrderRepository { get; }

    /// <summary>The same repository as <see cref="OrderRepository"/>, under the name the invoice documents' service gives it.</summary>
    public ScxOrderDataRepository OrderDataRepository { get; }

    public SimpleExternalInvoiceRepository SimpleExternalInvoiceRepository { get; }

    public SimpleExternalInvoiceCorrectionRepository SimpleExternalInvoiceCorrectionRepository { get; }

    public ScxOrderInvoiceEventRepository OrderInvoiceEventRepository { get; }

    public ScxShopRepository ShopRepository { get; }

    public AuftragStornogrundRepository AuftragStornogrundRepository { get; }

    public ScxOrderReturnMappingRepository ScxOrderReturnMappingRepository { get; }

    public FailedEventRepository FailedEventRepository { get; }

    public ReturnReasonRepository ReturnReasonRepository { get; }

    public ReturnOrderRepository ReturnOrderRepository { get; }

    public ReturnOrderItemRepository ReturnOrderItemRepository { get; }

    public OrderReturnDataRepository OrderReturnDataRepository { get; }
}
