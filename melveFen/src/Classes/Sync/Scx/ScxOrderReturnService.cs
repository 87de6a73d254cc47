/*
 * Turns channel order-return events into WaWi returns and records events that cannot be processed.
 * For new return events, CreateOrderReturns first drops returns whose ChannelReturnId is already
 * mapped. GetReturnOrders then resolves the remaining events to orders and order items per channel
 * and seller, CreateWawiReturn creates the returns, and the resulting mappings are stored. Events
 * without a resolved order are saved as failed events; the retry overload increments their Count
 * and saves them again while they stay unresolved. CreateOrderReturnNotifications stores error
 * notifications for rejected return-processing results, and each public method returns a list of
 * event ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Shared.Attributes;
using CYLATRO.Shared.Extensions;
using melveFen.Classes.Retouren.Repository;
using melveFen.Classes.Sync.Scx;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Dtos.Order;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Notification;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Shop;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;
using melveFen.Classes.Retouren;
using melveFen.Classes.Retouren.Commands;
using prireTec.classes.Models.Retouren.ValueObjects;
using CYLATRO.Wawi.Sync.Core.Domain.Scx;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Sync.Core.Services.Scx;
using melveFen.Classes.Retouren.Services;
using Newtonsoft.Json;

namespace melveFen.Classes.Sync.Scx;

public class ScxOrderReturnService
{
    /// <summary>
    /// The logger is a proxy created from the context's logger, while the notification and
    /// seller-shop services come from the instance resolver rather than from constructor
    /// parameters.
    /// </summary>
    public ScxOrderReturnService(ScxContext context)
    {
        _context = context;
        _logger = context.Logger.CreateProxy(typeof(ScxOrderReturnService));
        _notificationService = this.GetInstanceResolver().GetInstance<IScxNotificationService>();
        _scxSellerShopService = this.GetInstanceResolver().GetInstance<IScxSellerShopService>();
    }
    
    /// <summary>
    /// Returns the id of every event in the batch, including accepted ones and rejected ones
    /// already stored, so the whole batch counts as handled.
    /// </summary>
    public List<string> CreateOrderReturnNotifications(IList<ScxOrderReturnProcessingResultEvent> events)
    {
        var errorEvents = events.Where(item => !item.IsAccepted).ToList();
        
        if (errorEvents.Any())
        {
            // Only error events not yet stored are turned into notifications; keying by EventId
            // keeps the first of any duplicate EventIds in one batch.
            var newEvents = _notificationService.CompareWithDatabaseAndGetOnlyNewEvents(errorEvents.GroupBy(item => item.EventId).ToDictionary(group => group.Key, group => group.First())).ToList();
            
            if (newEvents.Any())
            {
                // Shops and orders are loaded once for all new events and then matched to each
                // event in the loop below.
                var shopList = _scxSellerShopService.FindScxShopsBySellerIds(newEvents.Select(item => item.SellerId).ToList());
                var orders = _context.DatabaseAdapter.Execute(r => r.OrderReturnDataRepository.GetOrdersBySellerReturnId(newEvents.Select(item => item.SellerReturnId)));
                var notificationsDto = new List<ScxNotificationDto>();
                
                foreach (var processingResultEvent in newEvents)
                {
                    // The order may be null when no order matches the SellerReturnId; the
                    // notification then gets an empty Reference and a null ReferenceId.
                    var order = orders.FirstOrDefault(item => item.ReferenceId == processingResultEvent.SellerReturnId);
                    
                    _logger.Debug(order != null
                        ? @$"Die Retoure zu Auftrag {order.Auftragsnummer} konnte nicht vom Channel verarbeitet werden"
                        : @$"Die Retoure mit SellerReturnId {processingResultEvent.SellerReturnId} konnte nicht vom Channel verarbeitet werden");
                    
                    // A null error list yields a notification with no detail entries.
                    var eventDetails = processingResultEvent.ProcessingErrorList != null
                        ? processingResultEvent.ProcessingErrorList.Select(item => new ScxNotificationDetailDto { Code = item.Code, Message = item.Message }).ToList()
                        : new List<ScxNotificationDetailDto>();

                    // The seller id is matched to a shop ignoring case; if no shop matches, the
                    // ShopKey is built from 0.
                    notificationsDto.Add(new ScxNotificationDto
                    {
                        Severity = ScxNotificationSeverity.Error,
                        CreationDate = DateTime.Now,
                        EventId = processingResultEvent.EventId,
                        ShopKey = new ShopKey(shopList.FirstOrDefault(element => element.SellerId
                            .Equals(processingResultEvent.SellerId, StringComparison.InvariantCultureIgnoreCase))?.ShopId.kShop ?? 0),
                        Reference = order?.Reference ?? string.Empty,
                        Type = ScxNotificationType.OrderReturn,
                        ReferenceId = order?.ReferenceId == null ? null : order.ReferenceId,
                        DetailEntities = eventDetails,
                    });
                }
                
                _notificationService.SaveNotifications(notificationsDto);
            }
        }
        
        return events.Select(item => item.EventId).ToList();
    }

    /// <summary>
    /// Retry path: each item pairs a stored failed event with its deserialized return event, and
    /// the returned ids are those of failed events that could now be resolved.
    /// </summary>
    public List<string> CreateOrderReturns(IList<ScxOrderReturnFailedEvent> orderReturnFailedEvents)
    {
        if (!orderReturnFailedEvents.Any())
        {
            return new List<string>();
        }

        // Only the inner return events go through the resolution step; the failed-event records
        // are used again below to work out which ones stay failed.
        var returnOrders = GetReturnOrders(orderReturnFailedEvents.Select(item => item.OrderReturnEvent).ToList()).ToList();

        if (returnOrders.Any())
        {
            // Retried events may carry several copies for one order; grouping by ExternalOrderId
            // and SellerId keeps only the first so a single return is created per order and
            // seller. The mapping is written here as on the fresh-event path.
            var createdReturns = CreateWawiReturn(returnOrders.GroupBy(item => new { item.ExternalOrderId, item.SellerId })
                                         .Select(element => element.First()).ToList());

            _context.DatabaseAdapter.Execute(r => r.ScxOrderReturnMappingRepository.CreateOrUpdate(createdReturns));
        }

        // Failed events whose EventId is not among the resolved orders stay failed. With A, B and
        // C where only A resolves, B and C get Count + 1 and are saved again, and only A's EventId
        // is returned.
        var failedEvents = orderReturnFailedEvents.Select(item => item.FailedEvent)
                                                  .Where(item => !returnOrders.Select(element => element.OrderReturnEvent.EventId).Contains(item.EventId)).ToList();

        failedEvents.ForEach(item => item.Count += 1);

        HandleNotFoundOrderReturnEvents(failedEvents);

        // Compares by failed-event Id rather than EventId, so only records that left the failed
        // set are reported back.
        return orderReturnFailedEvents.Select(item => item.FailedEvent).ToList().Where(item => !failedEvents.Select(element => element.Id).Contains(item.Id))
                                      .Select(item => item.EventId).ToList();
    }

    /// <summary>
    /// Path for newly received events, which are checked against existing return mappings before
    /// anything is created.
    /// </summary>
    public List<string> CreateOrderReturns(IList<ScxOrderReturnEvent> events)
    {
        if (!events.Any())
        {
            return new List<string>();
        }

        // A ChannelReturnId that already has a mapping is skipped, so a redelivered event does not
        // create a second return.
        var existingOrderReturns = _context.DatabaseAdapter.Execute(r => r.ScxOrderReturnMappingRepository.FindByChannelReturnIds(events.Select(item => item.ChannelReturnId)));
        var eventsWithNew = new List<ScxOrderReturnEvent>(events.Where(item => !existingOrderReturns.Select(element => element.ChannelReturnId).Contains(item.ChannelReturnId)));

        if (eventsWithNew.Any())
        {
            var returnOrders = GetReturnOrders(eventsWithNew).ToList();
            
            // Unresolved new events are stored as failed events with Count 0 and the serialized
            // event as Json, tagged with the OrderReturn API type.
            HandleNotFoundOrderReturnEvents(eventsWithNew.Where(item => !returnOrders.Select(element => element.OrderReturnEvent.EventId).Contains(item.EventId))
                                                         .Select(item => new ScxFailedEvent { Count = 0, EventId = item.EventId, Json = JsonConvert.SerializeObject(item), ApiType = (byte)ApiNames.OrderReturn }).ToList());
            
            if (returnOrders.Any())
            {
                var createdReturns = CreateWawiReturn(returnOrders);
                
                _context.DatabaseAdapter.Execute(r => r.ScxOrderReturnMappingRepository.CreateOrUpdate(createdReturns));
            }
        }

        // All incoming ids are returned, including skipped duplicates and unresolved events,
        // because the latter are now stored as failed events.
        return events.Select(item => item.EventId).ToList();
    }

    /// <summary>
    /// Creates one WaWi return per resolved order and returns the mappings that link each order and
    /// its channel return id to the new return key.
    /// </summary>
    private IList<ScxOrderReturnMapping> CreateWawiReturn(IEnumerable<ReturnOrderEntity> returnOrders)
    {
        var retoureService = RetoureServiceSingleton.Instance;
        // Return reasons are loaded once per call and matched by name, ignoring case, for every
        // position.
        var returnReasons = _context.DatabaseAdapter.Execute(r => r.ReturnReasonRepository.FindAll());
        var orderReturns = new List<ScxOrderReturnMapping>();

        foreach (var returnOrder in returnOrders)
        {
            // Order items with no matching item in the event, compared by OrderItemId ignoring
            // case, become null and are filtered out, so a return can end up with fewer positions
            // than ReturnOrderItems.
            var returnPositions = returnOrder.ReturnOrderItems
                .Select(item =>
                {
                    var eventPos = returnOrder.OrderReturnEvent.OrderItem
                        .FirstOrDefault(element => element.OrderItemId.Equals(item.OrderItemId, StringComparison.InvariantCultureIgnoreCase));

                    if (eventPos == null)
                    {
                        return null;
                    }

                    var returnReason = returnReasons.FirstOrDefault(element => element.ReturnReason.Equals(eventPos.ReturnReason, StringComparison.InvariantCultureIgnoreCase));

                    // For a bill-of-materials component the returned quantity is scaled: with
                    // AnzahlStuecklistenkomponente 2 and event quantity 3 the position gets 6. An
                    // unmatched reason becomes KeineAngabe, and a null ArtikelId becomes 0.
                    return new AddRetourePosition(
                        RetoureKey.New,
                        new LieferscheinPosKey(item.LieferscheinPosId),
                        returnReason != null ? new RueckgabegrundKey(returnReason.RMGrundId) : RueckgabegrundKey.KeineAngabe,
                        new ArtikelKey(item.ArtikelId ?? 0),
                        item.AnzahlStuecklistenkomponente == null ? eventPos.Quantity : item.AnzahlStuecklistenkomponente.Value * eventPos.Quantity,
                        eventPos.Note,
                        new RetoureRepository().PreDefinedStates.Angemeldet.Id,
                        true,
                        item.ProductNumber,
                        item.ProductName);
                })
                .Where(item => item != null);

            // The order's AuftragId serves both as the pickup address source and as the linked
            // sales order, and the external order number comes from ExternalOrderId.
            var createRetoureCommand = new CreateRetoure(
                new KundeKey(returnOrder.KundeId ?? 0),
                new RetoureAbholadresse(new VerkaufAuftragKey(returnOrder.AuftragId)),
                new WarenlagerKey(returnOrder.WarehouseReturnId),
                new FirmaKey(returnOrder.FirmaId),
                new HerkunftId(6, null),
                remoteToWawi: true,
                new VerkaufAuftragKey(returnOrder.AuftragId),
                orderNumberExtern: returnOrder.ExternalOrderId,
                positionen: returnPositions);

            var retoureKey = retoureService.CreateRetoure(createRetoureCommand);

            // A return label is created only when the event carries tracking data.
            if (returnOrder.OrderReturnEvent.ReturnTracking != null)
            {
                retoureService.CreateLabel(retoureKey, returnOrder.OrderReturnEvent.ReturnTracking.TrackingNumber, returnOrder.OrderReturnEvent.ReturnTracking.Carrier);
            }

            // These mappings are what FindByChannelReturnIds reads on later deliveries to detect
            // returns already created.
            orderReturns.Add(new ScxOrderReturnMapping
            {
                OrderId = returnOrder.OrderId, 
                RMRetoureId = retoureKey.kRmRetoure, 
                ChannelReturnId = returnOrder.OrderReturnEvent.ChannelReturnId
            });
        }

        return orderReturns;
    }

    /// <summary>
    /// Events are grouped by Channel and SellerId because both repository lookups are scoped to
    /// that pair.
    /// </summary>
    private IEnumerable<ReturnOrderEntity> GetReturnOrders(IEnumerable<ScxOrderReturnEvent> events)
    {
        var groupedEvents = events.GroupBy(item => new { item.Channel, item.SellerId });
        var returnOrders = new List<ReturnOrderEntity>();

        foreach (var groupedEvent in groupedEvents)
        {
            var orderIds = groupedEvent.Select(item => item.OrderId);
            var returnOrdersResult = _context.DatabaseAdapter.Execute(r => r.ReturnOrderRepository.FindByOrderIds(orderIds, groupedEvent.Key.Channel, groupedEvent.Key.SellerId));

            // If no order or no order item is found for a group, the whole group yields nothing,
            // and its events are later treated as not found.
            if (returnOrdersResult.Any())
            {
                var orderItemIds = groupedEvent.SelectMany(item => item.OrderItem.Select(element => element.OrderItemId));
                var returnOrderItems = _context.DatabaseAdapter.Execute(r => r.ReturnOrderItemRepository.FindByOrderItemIds(orderItemIds, groupedEvent.Key.Channel, groupedEvent.Key.SellerId));

                if (returnOrderItems.Any())
                {
                    returnOrdersResult.ForEach(item =>
                    {
                        // Each order keeps only the found items with its own AuftragId.
                        item.ReturnOrderItems = returnOrderItems.Where(element => element.AuftragId == item.AuftragId).ToList();
                        // The event is matched by its OrderId against the order's ExternalOrderId,
                        // ignoring case; without a match a new empty event is attached.
                        item.OrderReturnEvent = groupedEvent.FirstOrDefault(element =>
                                                   element.OrderId.Equals(item.ExternalOrderId, StringComparison.InvariantCultureIgnoreCase)) ??
                                               new ScxOrderReturnEvent();
                    });

                    returnOrders.AddRange(returnOrdersResult);
                }
            }
        }

        return returnOrders;
    }

    /// <summary>
    /// Returns without a database write or log entry when the list is empty.
    /// </summary>
    private void HandleNotFoundOrderReturnEvents(IList<ScxFailedEvent> events)
    {
        if (!events.Any())
        {
            return;
        }

        // The same CreateOrUpdate call stores new failed events and saves retried ones with their
        // increased Count.
        _context.DatabaseAdapter.Execute(r => r.FailedEventRepository.CreateOrUpdate(events));
        _logger.Error("Auftrag oder Auftragsposition zu empfangenen Retouren konnten nicht gefunden werden",
                      JsonConvert.SerializeObject(events), SyncErweiterterInhaltTyp.Lieferschein);
    }

    /// <summary>
    /// Supplies the database adapter used for every repository call and the logger the proxy is
    /// built from.
    /// </summary>
    private readonly ScxContext _context;
    private readonly IScxLogger _logger;
    private readonly IScxNotificationService _notificationService;
    private readonly IScxSellerShopService _scxSellerShopService;
}
