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
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Infrastructure.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using CYLATRO.Infrastructure.Ioc;

namespace melveFen.Classes.Sync.PosOrderSteps;

/// <summary>
/// Wrapper für die Rechnungsausgabe.
/// </summary>
public class InvoicePrintStep : PosStepBase
{
    private readonly PosLogger _logger;

    public InvoicePrintStep(IDatabaseConnection connection, QueueEntity queueEntity, PosLogger logger) :
        base(connection, queueEntity)
    {
        _logger = logger;
        // Sort puts this step at the invoice print position in the step order.
        Sort = PosStepType.InvoicePrint;
    }

    /// <summary>
    /// The step as the POS order creation runs it, outside the queue: the POS shop's step on an entry of its own (a failure
    /// queues the order with a new entry of the shop), written like <see cref="DeliveryStep"/>'s; the sub-shop is not read.
    /// </summary>
    public InvoicePrintStep(IDatabaseConnection connection, PosLogger logger, int shopId, int shopSubShopId) :
        this(connection, new QueueEntity { ShopId = shopId }, logger)
    {
    }

    /// <inheritdoc/>
    public override void Run(cylatroAuftrag auftrag, OrderEntity orderEntity)
    {
        try
        {
            // Like the delivery check, a missing setting counts as allowed. When delivery is
            // disallowed, no invoice is printed.
            bool deliver = orderEntity.Settings?.Deliver ?? true;
            if (deliver)
            {
                // The order's settings are passed on to control how the invoice is output.
                PosInvoiceService.Ausgabe(new PosOrderSettingsService(orderEntity.Settings), ShopId, auftrag, _logger, Connection);
            }
        }
        catch (Exception ex)
        {
            // Print errors are handled like all step errors and rethrown.
            HandleExceptionAndThrow(ex, orderEntity, auftrag.kBestellung);
        }
    }
}
