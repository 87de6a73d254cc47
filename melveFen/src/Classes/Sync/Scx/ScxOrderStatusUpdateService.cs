/*
 * Applies a batch of marketplace order status events to the local sales orders and returns the ids
 * of the events it handled. UpdateScxOrderStatus first writes the order statuses through
 * SetOrderStatus. That step keeps every event that is not ACCEPTED, plus those ACCEPTED events
 * whose order has addresses. Only the kept events then pass, in a fixed sequence, through
 * cancellation, delivery-note creation, payment booking and two item-column updates. All database
 * work goes through the shared ScxContext connection and adapter, and every batched SQL update
 * splits its ids into sets of 300.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.DMS.Core.Contracts.DMS;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Order;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Payment;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Sync.Core.Domain.Scx;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung.SaveZahlungBuilder;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using prireTec;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using ScxContext = CYLATRO.Wawi.Sync.Core.Services.Scx.ScxContext;

namespace melveFen.Classes.Sync.Scx;

/// <summary>
/// Processes one batch of status events per call. Its helpers are private and depend on
/// SetOrderStatus having filtered the events first.
/// </summary>
public class ScxOrderStatusUpdateService
{
    private readonly ScxContext _context;
    
    private readonly IScxLogger _logger;

    /// <summary>
    /// Built directly from the context rather than resolved from the container, so cancellations
    /// share the same context and connection.
    /// </summary>
    private readonly ScxOrderCancellationServiceAbstractBase _cancellationService;
    private readonly IScxDeliveryService _deliveryService;
    private readonly IScxShopService _shopService;
    private readonly IScxOrderService _orderService;

    public ScxOrderStatusUpdateService(ScxContext context)
    {
        _context = context;
        _logger = context.Logger.CreateProxy(typeof(ScxOrderStatusUpdateService));
        _cancellationService = new ScxOrderCancellationStatusUpdateService(_context);
        _deliveryService = this.GetDependencyResolver().GetInstance<IScxDeliveryService>();
        _shopService = this.GetDependencyResolver().GetInstance<IScxShopService>();
        _orderService = this.GetInstanceResolver().GetInstance<IScxOrderService>();
    }
    
    /// <summary>
    /// Returns an empty list when there are no events, or when cancellation is already requested on
    /// entry; the token is not checked again after that. Events dropped by SetOrderStatus never
    /// appear in the result.
    /// </summary>
    public List<string> UpdateScxOrderStatus(List<ScxOrderStatusUpdateEvent> events, CancellationToken cancellationToke)
    {
        var eventIds = new List<string>();
        
        if (!events.Any() || cancellationToke.IsCancellationRequested)
        {
            return eventIds;
        }

        _logger.Debug("Starte OrderStatusUpdate");
        
        // Takes a copy so SetOrderStatus receives an IList, whatever concrete list the caller
        // passed.
        var workingEvents = events.ToList();
        // This call already writes the order statuses to the database; later steps see only the
        // events it returns.
        var orderUpdateEvents = SetOrderStatus(workingEvents).ToList();
        
        if (!orderUpdateEvents.Any())
        {
            return eventIds;
        }
        
        // Every surviving event id is added here, so the step results below mostly repeat ids that
        // are already present.
        eventIds.AddRange(orderUpdateEvents.Select(item => item.EventId));

        // Cancellation runs before payment, and payment also skips cancelled items on its own
        // filter. Item status and ship-from country are written last, once for all surviving
        // events.
        eventIds.AddRange(ProcessCancellation(orderUpdateEvents));
        eventIds.AddRange(ProcessShipping(orderUpdateEvents));
        eventIds.AddRange(ProcessPayment(orderUpdateEvents));
        eventIds.AddRange(SetOrderItemStatus(orderUpdateEvents));
        eventIds.AddRange(SetOrderItemShipFromCountry(orderUpdateEvents));
        
        _logger.Debug("Beende OrderStatusUpdate");
        
        // Removes the repeats: an event with shipped and paid items appears at least three times
        // above but is returned once.
        return eventIds.Distinct().ToList();
    }
    
    /// <summary>
    /// Handles events that have at least one item in a buyer or seller cancellation status,
    /// building one cancellation request per event. Each request contains only those cancelled
    /// items.
    /// </summary>
    private IEnumerable<string> ProcessCancellation(IList<ScxOrderStatusUpdateEvent> updateEvents)
    {
        var cancellationUpdateEvents = updateEvents
            .Where(item => item.OrderItems.Any(element => IsCancellationStatus(element.ItemStatus)))
            .ToList();
        
        // The logged count is the number of events, not the number of items.
        _logger.Debug($"Starte Stornierung für [{cancellationUpdateEvents.Count}] Position");

        // Example: an event with items A (CANCELED_BY_BUYER) and B (SHIPPED) yields a request for
        // order OrderId containing only A.
        var orderCancellationRequestEvents = cancellationUpdateEvents.Select(item =>
        {
            var cancellationRequestEvent = new ScxOrderCancellationRequestEvent
            {
                OrderId = item.OrderId
            };
                
            cancellationRequestEvent.OrderItems.AddRange(item.OrderItems
                .Where(element => IsCancellationStatus(element.ItemStatus))
                .Select(element => new ScxOrderCancellationItem
                {
                    OrderItemId = element.OrderItemId,
                    Quantity = decimal.Zero,
                }));

            return cancellationRequestEvent;
        }).ToList();
        
        // Called even when the list is empty. It is passed CancellationToken.None, so the caller's
        // token has no effect on it.
        _cancellationService.ProcessOrderCancellationRequest(orderCancellationRequestEvents, CancellationToken.None);
        
        _logger.Debug("Beende Stornierung");

        // Returns only the ids of events that had a cancelled item.
        return cancellationUpdateEvents.Select(item => item.EventId);
    }
    
    private IEnumerable<string> ProcessShipping(IList<ScxOrderStatusUpdateEvent> updateEvents)
    {
        // This filter and the per-order item filter below both compare "SHIPPED" without regard
        // to case. An event therefore reaches shipping only if at least one item is
        // "SHIPPED".
        var shippedEvents = updateEvents.Where(item => item.OrderItems.Any(element => string.Equals(element.ItemStatus, "SHIPPED", StringComparison.InvariantCultureIgnoreCase)))
            .GroupBy(item => new
            {
                item.SellerId,
                item.Channel
            })
            .ToList();

        // With no shipped items, no repository is created and no ids are returned.
        if (!shippedEvents.Any())
        {
            return new List<string>();
        }
        
        // Indexes the shipped events by marketplace order id across all seller/channel groups, so
        // each order's shipped item ids can be looked up inside the repository loop.
        var orderEvents = shippedEvents
            .SelectMany(item => item.Select(element => element))
            .ToLookup(item => item.OrderId);
        
        // Loads local order rows for one seller/channel and its order ids; each returned row is an
        // order position carrying its marketplace item id.
        var auftragDataRepository = new AuftragDataRepository(_logger, _context.Connection);

        foreach (var group in shippedEvents)
        {
            // The local rows are regrouped per marketplace order, so at most one delivery note is
            // created per order and pass.
            foreach (var orderGroup in auftragDataRepository
                         .FindBySellerIdAndOrderIds(group.Key.SellerId, group.Key.Channel, group.Select(item => item.OrderId))
                         .GroupBy(item => item.OrderId))
            {
                // Collects the ids of items marked SHIPPED in any event for this order; the set
                // removes duplicates when several events repeat an item.
                var orderItemIds = orderEvents[orderGroup.Key]
                    .SelectMany(item => item.OrderItems
                        .Where(element => string.Equals(element.ItemStatus, "SHIPPED", StringComparison.InvariantCultureIgnoreCase)))
                    .Select(item => item.OrderItemId)
                    .Distinct()
                    .ToHashSet();
                
                var itemsToShip = orderGroup.Where(item => orderItemIds.Contains(item.OrderItemId)).ToList();

                // The first matching row supplies the header fields: order id, shipping method,
                // creation date and channel display name. If no local row matches a shipped item,
                // the order is skipped.
                var item = itemsToShip.FirstOrDefault();
                
                if (item is null)
                {
                    continue;
                }
                
                // Only positions with an open quantity above zero are delivered, each with its
                // full open quantity. For example, a row with AnzahlOffen 2 ships 2, and a row
                // with 0 is left out, although the header is still built from the first row.
                _deliveryService.CreateLieferschein(new ScxOrderDataEntity
                {
                    AuftragKey = new VerkaufAuftragKey(item.AuftragId),
                    VersandartKey = new VersandartKey(item.VersandartId),
                    Auftragsdatum = item.Erstelldatum
                }, itemsToShip
                    .Where(item => item.AnzahlOffen > decimal.Zero)
                    .Select(item => new ScxDeliveryOrderItem
                    {
                        AuftragPositionKey = new VerkaufAuftragPositionKey(item.AuftragPositionId),
                        Positionstyp = (Positionstyp)item.Positionstyp,
                        Menge = item.AnzahlOffen
                    }).ToList(), item.ChannelDisplayName, _logger);
            }
        }
        
        _logger.Debug("Beende Versandverarbeitung");

        // Returns every shipped event id, including those for which no local order was found.
        return shippedEvents.SelectMany(item => item.Select(element => element.EventId));
    }

    /// <summary>
    /// Books payments for items whose marketplace payment status equals the description of
    /// SUCCEEDED, ignoring case. Item rows are marked SUCCEEDED, and orders with nothing left open
    /// are flagged as fully paid.
    /// </summary>
    private IEnumerable<string> ProcessPayment(IList<ScxOrderStatusUpdateEvent> updateEvents)
    {
        var paymentEvents = updateEvents
            .Where(item => item.OrderItems
                .Any(element => element.PaymentStatus.Equals(ScxItemPaymentStatusType.SUCCEEDED.GetEnumDescription(), StringComparison.InvariantCultureIgnoreCase)))
            .ToList();

        if (!paymentEvents.Any())
        {
            return new List<string>();
        }
        
        var orderEvents = paymentEvents
            .GroupBy(item => new
            {
                item.SellerId,
                item.Channel
            })
            .ToList();
        
        _logger.Debug("Starte Zahlungsverarbeitung");
        
        var zahlungsartActionService = this.GetDependencyResolver().GetInstance<IZahlungenActionService>();
        var scxPaymentService = this.GetDependencyResolver().GetInstance<IScxPaymentService>();
        
        var auftragDataRepository = new AuftragDataRepository(_logger, _context.Connection);

        var entitiesToSetPaymentStatus = new List<AuftragDataEntity>();
        var ordersPaidComplete = new List<VerkaufAuftragKey>();
        foreach (var group in orderEvents)
        {
            // Payable items are those with succeeded payment that are not cancelled, gathered
            // across all events of this seller/channel group.
            var itemsToPay = group
                .SelectMany(item => item.OrderItems)
                .Where(item => item.PaymentStatus.Equals(ScxItemPaymentStatusType.SUCCEEDED.GetEnumDescription(), StringComparison.InvariantCultureIgnoreCase) && !IsCancellationStatus(item.ItemStatus))
                .ToList();

            if (!itemsToPay.Any())
            {
                continue;
            }
            
            // Local rows are grouped by order together with payment reference and method, so each
            // group produces at most one payment.
            var orderGroup = auftragDataRepository.FindBySellerIdAndOrderIds(group.Key.SellerId, group.Key.Channel, group.Select(item => item.OrderId))
                .GroupBy(item => new
                {
                    item.AuftragId,
                    item.PaymentReference,
                    item.PaymentMethod
                });

            var shop = _shopService.GetShop(group.Key.Channel, group.Key.SellerId);
            
            foreach (var orderItems in orderGroup)
            {
                // Takes only rows still INDICATED that are either a paid marketplace item or a
                // shipping position. Shipping positions are included whatever the events say, so
                // shipping costs are paid along with the items.
                var itemsPerOrder = orderItems.Where(item => item.ItemPaymentStatus == (byte)ScxItemPaymentStatusType.INDICATED)
                                         .Where(item => itemsToPay.Select(element => element.OrderItemId).Contains(item.OrderItemId) || item.Positionstyp == (byte)Positionstyp.Versand)
                                         .ToList();

                if (!itemsPerOrder.Any())
                {
                    _logger.Debug($"Keine Positionen zu Auftrag [{orderItems.Key.AuftragId}] gefunden, die bezahlt werden können");
                    continue;
                }
                
                var auftragKey = new VerkaufAuftragKey(orderItems.Key.AuftragId);
                // Falls back to the default payment type when none is found or created for the
                // method. If that is also null, the payment gets type id 0 and the method name, or
                // an empty string, as its name.
                var zahlungsart = scxPaymentService.GetOrCreateZahlungsart(orderItems.Key.PaymentMethod) ?? scxPaymentService.GetDefault();
                var offenerAuftragswert = zahlungsartActionService.GetOffenenAuftragswert(auftragKey);
                // Gross per row, rounded to cents, away from zero on the midpoint. Example:
                // VkNetto 10.00, quantity 3, MwSt 19 gives 10.00 × 3 × 1.19 = 35.70; the rows are
                // then summed.
                var summeAuftrag =
                    itemsPerOrder.Sum(orderItem => Math.Round(orderItem.VkNetto * orderItem.Positionsmenge * (decimal.One + (orderItem.MwSt / new decimal(100))), 2, MidpointRounding.AwayFromZero));

                // Orders with no open value get no payment. They are collected for the order-level
                // paid flag, and their item rows are not marked here.
                if (offenerAuftragswert <= decimal.Zero)
                {
                    ordersPaidComplete.Add(auftragKey);
                    continue;
                }

                // Pays the smaller of the open value and the computed sum. Example: open 50.00,
                // sum 35.70 books 35.70; open 20.00, sum 35.70 books 20.00.
                var delta = 0.0m;
                if (offenerAuftragswert >= summeAuftrag)
                {
                    delta = summeAuftrag;
                }

                if (offenerAuftragswert < summeAuftrag)
                {
                    delta = offenerAuftragswert;
                }
                
                // Saves a regular payment dated now for the current user. The payment reference is
                // its transaction id, and the amount is spread over open documents. Workflows are
                // notified and no confirmation email is sent.
                zahlungsartActionService.GetZahlungBuilder().CreateNew(Zahlungstyp.Regulaer)
                    .AssignToAuftrag(auftragKey)
                    .WithBetrag(delta)
                    .WithZahlungsart(new ZahlungsartKey(zahlungsart?.Id ?? 0))
                    .WithZahlungsartName(zahlungsart?.Name ?? orderItems.Key.PaymentMethod ?? string.Empty)
                    .WithoutZahlungsartBuchungskonto()
                    .WithDatumNow()
                    .WithAktuellerBenutzer()
                    .WithHinweis($"Erzeugt durch {shop?.ChannelDisplayName} Auftragsaktualisierung")
                    .WithTransaktionsId(orderItems.Key.PaymentReference)
                    .WithSaveToDatabase()
                    .WithVerteilungAufOffeneVorgaenge(true)
                    .WithOffenerBetragSynchronisation(auftragKey, offenerAuftragswert)
                    .NotifyWorkflows(true)
                    .SendEmailZahlungsbestaetigung(false)
                    .BuildAndSave();
                
                itemsPerOrder.ForEach(item => item.ItemPaymentStatus = (byte)ScxItemPaymentStatusType.SUCCEEDED);
                entitiesToSetPaymentStatus.AddRange(itemsPerOrder);
            }
        }
        
        SetOrderItemPaymentStatus(entitiesToSetPaymentStatus);
        SetOrderCompletePaid(ordersPaidComplete);
        
        _logger.Debug("Beende Zahlungsverarbeitung");
        
        return paymentEvents.Select(item => item.EventId);
    }
    
    /// <summary>
    /// Delegates to the refund service's order-level status setter, even when the list is empty.
    /// </summary>
    private void SetOrderCompletePaid(List<VerkaufAuftragKey> ordersPaidComplete)
    {
        _orderService.RefundService.SetPaymentStatus(ordersPaidComplete, ScxItemPaymentStatusType.SUCCEEDED);
    }
    
    /// <summary>
    /// Grouped by the new status value so each UPDATE sets one constant. With 650 rows of one
    /// status, three statements run, with 300, 300 and 50 id parameters.
    /// </summary>
    private void SetOrderItemPaymentStatus(IEnumerable<AuftragDataEntity> data)
    {
        var orderItemGroups = data.GroupBy(item => item.ItemPaymentStatus).ToList();

        _logger.Debug($"Aktualisiere OrderItemPaymentStatus für [{orderItemGroups.SelectMany(item => item).Count()}] Positionen");
        
        foreach (var group in orderItemGroups)
        {
            foreach (var entities in group.InSetsOf(300))
            {
                // Matches on the integer row key kOrderItem. Parameter names restart at itemId0 in
                // each chunk, which is fine because every chunk is its own command.
                var dbValues = entities.Select((item, index) => DbValue.Create($"itemId{index}", item.OrderItemKey, DbType.Int32))
                    .ToList();
                
                var command = @$"UPDATE SCX.tOrderItem
SET tOrderItem.nItemPaymentStatus = @ItemPaymentStatus
WHERE tOrderItem.kOrderItem IN ({string.Join(", ", dbValues.Select(item => item.ParameterName))});";
                
                // The status parameter is appended after the IN list is built, so it does not
                // appear among the item id placeholders.
                dbValues.Add(DbValue.Create("ItemPaymentStatus", group.Key, DbType.Byte));

                _context.DatabaseAdapter.NonQuery(command, dbValues);
            }
        }
        
        _logger.Debug("Beende Aktualisierung des OrderItemPaymentStatus");
    }

    /// <summary>
    /// Writes each item's marketplace status string, grouping items by status so one UPDATE per
    /// status and chunk sets a single value.
    /// </summary>
    private IEnumerable<string> SetOrderItemStatus(IList<ScxOrderStatusUpdateEvent> updateEvents)
    {
        var orderItemGroups = updateEvents.SelectMany(item => item.OrderItems).GroupBy(item => item.ItemStatus).ToList();
        
        _logger.Debug($"Aktualisiere OrderItemStatus für [{orderItemGroups.SelectMany(item => item).Count()}] Positionen");
        
        foreach (var group in orderItemGroups)
        {
            foreach (var itemGroup in group.InSetsOf(300))
            {
                // Rows are matched by the string cOrderItemId alone; the statement does not filter
                // on order, seller or channel.
                var dbValues = itemGroup.Select((item, index) => DbValue.Create("itemId" + index.ToString(CultureInfo.InvariantCulture), item.OrderItemId, DbType.String))
                    .ToList();

                var command = @$"UPDATE SCX.tOrderItem
SET tOrderItem.cItemStatus = @ItemStatus
WHERE tOrderItem.cOrderItemId IN ({string.Join(", ", dbValues.Select(item => item.ParameterName))});";

                dbValues.Add(DbValue.Create("ItemStatus", group.Key, DbType.String));
                
                _context.DatabaseAdapter.NonQuery(command, dbValues);
            }
        }
        
        _logger.Debug("Beende Aktualisierung des OrderItemStatus");
        
        // Returns every passed event id, whether or not any row matched.
        return updateEvents.Select(item => item.EventId);
    }
    
    /// <summary>
    /// Stores each item's ship-from country, scoped per marketplace order, channel and seller, then
    /// grouped by country. Each UPDATE therefore sets one country value.
    /// </summary>
    private IEnumerable<string> SetOrderItemShipFromCountry(IList<ScxOrderStatusUpdateEvent> updateEvents)
    {
        var eventGroups = updateEvents
            .GroupBy(item => new { item.OrderId, item.Channel, item.SellerId })
            .ToList();
        
        // The logged count is the number of events, not items.
        _logger.Debug($"Aktualisiere OrderItemShipFromCountry für [{updateEvents.Count}] Positionen");
        
        foreach (var eventGroup in eventGroups)
        {
            foreach (var itemGroups in eventGroup.SelectMany(item => item.OrderItems).GroupBy(item => item.ShipFromCountry).ToList())
            {
                foreach (var groups in itemGroups.InSetsOf(300))
                {
                    var dbValues = groups.Select((item, index) => DbValue.Create("itemId_" + index.ToString(CultureInfo.InvariantCulture), item.OrderItemId, DbType.String))
                        .ToList();
                    
                    // The joins limit the update to items of the local order whose external order
                    // number, seller and channel match the event group. Items with the same id
                    // under another order are left untouched.
                    var command = @$"UPDATE SCX.tOrderItem
SET tOrderItem.cShipFromCountryIso = @ShipFromCountry
FROM SCX.tOrderItem
JOIN SCX.tOrder ON tOrder.kOrder = tOrderItem.kOrder
JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tOrder.kAuftrag
WHERE tOrderItem.cOrderItemId IN ({string.Join(", ", dbValues.Select(item => item.ParameterName))})
	AND tAuftrag.cExterneAuftragsnummer = @ExternalOrderId
	AND tOrder.cSellerId = @SellerId
	AND tOrder.cChannel = @ChannelId;";

                    dbValues.Add(DbValue.Create("ShipFromCountry", itemGroups.Key, DbType.String));
                    dbValues.Add(DbValue.Create("ExternalOrderId", eventGroup.Key.OrderId, DbType.String));
                    dbValues.Add(DbValue.Create("SellerId", eventGroup.Key.SellerId, DbType.String));
                    dbValues.Add(DbValue.Create("ChannelId", eventGroup.Key.Channel, DbType.String));
                    
                    _context.DatabaseAdapter.NonQuery(command, dbValues);
                }
            }
        }
        
        _logger.Debug("Beende Aktualisierung des OrderItemShipFromCountry");
        
        return updateEvents.Select(item => item.EventId);
    }

    /// <summary>
    /// Events not ACCEPTED always pass through. ACCEPTED events pass only when
    /// GetAcceptedOrdersToProcess finds addresses for them. The kept events get their order status
    /// and pending state written, and newly pending orders trigger notifications.
    /// </summary>
    private IList<ScxOrderStatusUpdateEvent> SetOrderStatus(IList<ScxOrderStatusUpdateEvent> orderUpdates)
    {
        if (!orderUpdates.Any())
        {
            return new List<ScxOrderStatusUpdateEvent>();
        }
        
        // The comparison ignores case, so "accepted" is treated like "ACCEPTED" here and in
        // GetAcceptedOrdersToProcess.
        var processedOrderStatusEvents = orderUpdates.Where(item => !item.OrderStatus.Equals("ACCEPTED", StringComparison.InvariantCultureIgnoreCase)).ToList();
        
        var acceptedOrderStatusEvents = GetAcceptedOrdersToProcess(orderUpdates, out var ordersToNotifyWorkflows);
        
        // The returned list holds non-ACCEPTED events first, then the ACCEPTED ones kept.
        processedOrderStatusEvents.AddRange(acceptedOrderStatusEvents);

        _logger.Debug("Aktualisierung OrderStatus");
        // One database call per status, channel, seller and chunk of 300 events; duplicate order
        // ids within a chunk are removed.
        foreach (var item in processedOrderStatusEvents
                     .GroupBy(item => new
                     {
                         OrderStatus = item.OrderStatus,
                         Channel = item.Channel,
                         SellerId = item.SellerId
                     })
                     .ToList())
        {
            foreach (var groups in item.InSetsOf(300))
            {
                // Distinct is lazy and is enumerated inside the repository call.
                var orderIds = groups.Select(element => element.OrderId).Distinct();
                
                _context.DatabaseAdapter.Execute(reps =>
                {
                    reps.OrderRepository.SetAuftragStatusUndPending(orderIds, item.Key.OrderStatus, item.Key.Channel, item.Key.SellerId);
                });
            }
        }

        var dmsEventPublisher = DiContainer.Instance.GetInstance<IDMSEventPublisher>();
        // Notifies once per local order id, even when several events refer to the same order.
        foreach (var item in ordersToNotifyWorkflows
                     .Select(item => item.OrderPendingInformation.AuftragId)
                     .Distinct())
        {
            var dispatchableAuftrag = new DispatchableAuftrag(item);
            // Signals an update of the order to notification receivers, then publishes a
            // NEW_DOCUMENT sales order event using the order's creation date.
            cyteVo.cyteVo.NotifyReceiver(dispatchableAuftrag, (int) DbEvent.Update, NotifyArguments.HasNotifyContainer);
            var auftragKey = new VerkaufAuftragKey(item);
            
            dmsEventPublisher.PublishSalesOrderFireAndForget(auftragKey, "NEW_DOCUMENT", dispatchableAuftrag.dErstellt);
        }
        
        _logger.Debug("Beende Aktualisierung des OrderStatus");

        return processedOrderStatusEvents;
    }

    /// <summary>
    /// Looks up pending and address data for ACCEPTED events in chunks of 300 per channel and
    /// seller. The out list receives pending orders that have addresses; the return value holds all
    /// ACCEPTED events that have addresses.
    /// </summary>
    private IEnumerable<ScxOrderStatusUpdateEvent> GetAcceptedOrdersToProcess(IList<ScxOrderStatusUpdateEvent> orderUpdates, out List<ScxOrderStatusUpdateWrapper> ordersToNotifyWorkflows)
    {
        ordersToNotifyWorkflows = new List<ScxOrderStatusUpdateWrapper>();
        
        var result = new List<ScxOrderStatusUpdateEvent>();
        var acceptedOrders = orderUpdates.Where(item => item.OrderStatus.Equals("ACCEPTED", StringComparison.InvariantCultureIgnoreCase))
            .GroupBy(item => new
            {
                OrderStatus = item.OrderStatus,
                Channel = item.Channel,
                SellerId = item.SellerId
            }).ToList();

        if (!acceptedOrders.Any())
        {
            return result;
        }
        
        foreach (var element in acceptedOrders)
        {
            foreach (var grouping in element.InSetsOf(300))
            {
                // Keyed by marketplace order id; an event with no matching row gets a null
                // OrderPendingInformation through FirstOrDefault.
                var dbResult = _context.DatabaseAdapter.Execute(reps => reps.OrderRepository.GetOrderDataForPending(grouping.Select(item => item.OrderId).ToList(),
                        element.Key.Channel, 
                        element.Key.SellerId))
                    .ToLookup(item => item.OrderId);

                var pendingOrders = grouping.Select(item => new ScxOrderStatusUpdateWrapper
                    {
                        OrderStatusUpdateEvent = item,
                        OrderPendingInformation = dbResult[item.OrderId].FirstOrDefault()
                    })
                    .ToList();
                
                // Only orders that are both pending and have addresses get workflow and DMS
                // notifications in SetOrderStatus.
                ordersToNotifyWorkflows.AddRange(pendingOrders.Where(item => item.IsPending && item.AdressenVorhanden));
                // Events without addresses are left out here, so neither their status nor any
                // later step is applied in this run.
                result.AddRange(pendingOrders.Where(item => item.AdressenVorhanden).Select(item => item.OrderStatusUpdateEvent));
            }
        }

        return result;
    }

    /// <summary>
    /// Null counts as not cancelled; both cancellation values are compared without regard to case.
    /// </summary>
    private static bool IsCancellationStatus(string status)
    {
        return status != null && 
               (status.Equals("CANCELED_BY_BUYER", StringComparison.InvariantCultureIgnoreCase) || 
                status.Equals("CANCELED_BY_SELLER", StringComparison.InvariantCultureIgnoreCase));
    }
}
