using System;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Pos;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Classes.Auftragsimport.Models;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using CYLATRO.Data.Contracts.Keys;
using melveFen.Classes.Sync;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.Sync.Core.Logging;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Sync.PosOrderSteps;

/// <summary>
/// Wrapper für die Gutscheinausgabe.
/// </summary>
public class VoucherPrintStep : PosStepBase
{
    private readonly PosLogger _logger;

    public VoucherPrintStep(IDatabaseConnection connection, QueueEntity queueEntity, PosLogger logger) :
        base(connection, queueEntity)
    {
        _logger = logger;
        // Sort puts this step at the voucher print position in the step order.
        Sort = PosStepType.VoucherPrint;
    }

    /// <summary>
    /// The step as the POS order creation runs it, outside the queue: the POS shop's step on an entry of its own (a failure
    /// queues the order with a new entry of the shop), written like <see cref="DeliveryStep"/>'s; the sub-shop is not read.
    /// </summary>
    public VoucherPrintStep(IDatabaseConnection connection, PosLogger logger, int shopId, int shopSubShopId) :
        this(connection, new QueueEntity { ShopId = shopId }, logger)
    {
    }

    /// <inheritdoc/>
    public override void Run(cylatroAuftrag auftrag, OrderEntity orderEntity)
    {
        try
        {
            // A missing setting counts as allowed. When delivery is disallowed, no vouchers are
            // printed.
            bool deliver = orderEntity.Settings?.Deliver ?? true;
            if (deliver)
            {
                // Unlike the invoice, this also receives the POS order entity.
                PosVoucherService.Ausgabe(new PosOrderSettingsService(orderEntity.Settings), this.ShopId, auftrag, orderEntity, _logger);
            }
        }
        catch (Exception ex)
        {
            HandleExceptionAndThrow(ex, orderEntity, auftrag.kBestellung);
        }
    }
}
