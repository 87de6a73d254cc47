/*
 * Turns a batch of incoming marketplace order events into saved sales orders and returns the event
 * ids that count as handled. CreateScxAuftrag validates the batch, writes error notifications for
 * rejected events, then handles each valid event in turn. For each event it resolves the shop and
 * checks the currency, skips orders that already exist, and builds the customer, addresses,
 * positions and stock records. It then saves the order and its mapping rows and adds payment,
 * delivery note, additional data and workflow as the event requires. The collaborators built in
 * the constructor all share one context connection and one logger proxy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading;
using prireTec;
using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Contracts.Enums;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Dbo;
using CYLATRO.Shared.Exceptions;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Sync.Core.ApplicationServices.Scx;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Attributes.Base;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Services;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services;
using CYLATRO.Wawi.Sync.Core.Services.Scx;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using melveFen.Classes.Adressen;

using cyteVo.Core.Domain;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Shared.Extensions;
using ScxOrderItem = CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order.ScxOrderItem;
using ShopEntity = CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities.ShopEntity;

namespace melveFen.Classes.Sync.Scx
{
    /// <summary>
    /// Holds no per-order state between calls; only the invoice transfer type cache inside
    /// CreateScxAuftrag lives across the orders of one call.
    /// </summary>
    public class ScxOrderCreationService
    {
        /// <summary>
        /// Source of the connection, database adapter, step information, stopwatch and logger that
        /// every collaborator below is built from.
        /// </summary>
        private readonly ScxContext         _context;
        private readonly ScxLogger          _logger;
        private readonly ScxOrderRepository _orderRepository;

        /// <summary>
        /// Marks articles for a later offer stock update after an order changes stock; only used
        /// when the shop supports remaining quantities.
        /// </summary>
        private readonly OfferStockUpdateRepository                                                                                       _offerStockRepository;
        private readonly ScxOrderMappingService                                                                                           _orderMappingService;
        private readonly ScxDeliveryService                                                                                               _deliveryService;
        /// <summary>
        /// Filters events by their attributes; GetValidData returns the subset that passes, and the
        /// rest count as invalid.
        /// </summary>
        private readonly ScxValidationService<ScxRequiredAbstractAttribute, ScxChannelOrderEvent> _validationService;
        private readonly ScxNotificationService                                                                                           _notificationService;

        /// <summary>
        /// All collaborators are created here from the same context, so the repository, mapping
        /// service and this class write through one connection and log through the same proxy.
        /// </summary>
        public ScxOrderCreationService(ScxContext context)
        {
            _context            = context;
            // The proxy tags every log entry with the auto-sync call type and this class, and is
            // passed on to the repository's SQL logger and the mapping service.
            _logger             = context.Logger.CreateProxy(SyncCallType.AutoSync, typeof(ScxOrderCreationService));
            _orderRepository    = new ScxOrderRepository(_context.Connection, new ScxSqlLoggerAdapter(_logger, SyncCallType.AutoSync, typeof(ScxOrderRepository), _context.Connection));
            _offerStockRepository = new OfferStockUpdateRepository(context.Connection);

            _orderMappingService = new ScxOrderMappingService(_context.Connection, _logger);
            _deliveryService     = new ScxDeliveryService(_context);
            _validationService = new ScxValidationService<ScxRequiredAbstractAttribute, ScxChannelOrderEvent>(_logger, _context.GetStopwatch("Validation-Service"));
            _notificationService = new ScxNotificationService(context);
        }

        /// <summary>
        /// Returns the event ids of orders that were created or already existed, so the caller can
        /// treat those events as done; events that fail are left out.
        /// </summary>
        public List<string> CreateScxAuftrag(IList<ScxChannelOrderEvent> orders, CancellationToken cancellationToken)
        {
            List<string> createdEventIds = new List<string>();
            // An empty batch or an already cancelled token returns an empty list without touching
            // the database.
            if (!orders.Any() || cancellationToken.IsCancellationRequested)
            {
                return createdEventIds;
            }

            _logger.Debug($"Starte Auftragserstellung... Anzahl Aufträge [{orders.Count}]");
            IList<ScxChannelOrderEvent> validOrders = _validationService.GetValidData(orders);
            // Runs before the early return below, so notifications are written even when every
            // order in the batch is invalid.
            CreateNotificationForInvalidOrders(orders, validOrders);

            if (!validOrders.Any())
            {
                _logger.Debug($"Beende Auftragserstellung... Keine validen Aufträge empfangen.");
                return createdEventIds;
            }

            _logger.Debug($"Valide Aufträge [{validOrders.Count}/{orders.Count}] wurden empfangen");
            // Cache keyed by ShopId, so the transfer type is read from the repository once per
            // shop per call, not once per order.
            Dictionary<int, ScxInvoiceDocumentTransferType> invoiceTransferTypes = new Dictionary<int, ScxInvoiceDocumentTransferType>();
            // Loaded once per call; each order's currency is matched case-insensitively against
            // cEAMapping, so "eur" matches a stored "EUR".
            IList<CurrencyInfo> availableCurrencies = _context.Connection.Query<CurrencyInfo>("SELECT tWaehrung.cEAMapping FROM dbo.tWaehrung");
            IScxAdditionalDataService scxAdditionalDataService = this.GetDependencyResolver().GetInstance<IScxAdditionalDataService>();
                
            foreach (ScxChannelOrderEvent order in validOrders)
            {
                _logger.Debug("Erstelle Auftrag aus OrderId: " + order.OrderId + " vom Seller " + order.SellerId);
                try
                {
                    ShopEntity shop = _orderMappingService.GetShopByChannelAndSellerId(order.Channel, order.SellerId);
                    // A ShopId below 1 means no shop matches the channel and seller; the order is
                    // skipped and its event id is not returned.
                    if (shop.ShopId < 1)
                    {
                        _logger.Error("Es konnte kein Eintrag zu der übergebenen SellerId " + order.SellerId + " gefunden werden. Der Auftrag konnte nicht aufbereitet werden.");
                        continue;
                    }
                    if (!availableCurrencies.Any(e => e.cEAMapping.Equals(order.Currency, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        _logger.Error($"Der Auftrag {order.OrderId} kann nicht aufbereitet werden, da die Währung {order.Currency} nicht hinterlegt ist. Bitte hinterlegen Sie die Währung {order.Currency} in Admin->Allgemeine Einstellungen->Währungen.");
                        continue;
                    }
                    if (!invoiceTransferTypes.ContainsKey(shop.ShopId))
                    {
                        invoiceTransferTypes[shop.ShopId] = _context.DatabaseAdapter.Execute(r => r.ScxChannelRepository.GetInvoiceDocumentTransferTypeByShopId(shop.ShopId));
                    }
                    // The total is raised before the existence check, so an order that already
                    // exists counts toward the total but is never marked processed.
                    SyncStepInformation stepinformation = _context.StepInformationService.GetShareableStepInformation(shop.ShopId, SyncStepType.Order);
                    stepinformation.AddTotal(SyncStepMode.Create);
                    // An order that already exists is reported as handled, so its event is
                    // acknowledged without creating a duplicate order.
                    if (_orderRepository.CheckIfOrderExists(order))
                    {
                        createdEventIds.Add(order.EventId);
                        continue;
                    }
                    IVerkaufAuftragService verkaufAuftragService = this.GetDependencyResolver().GetInstance<IVerkaufAuftragService>();
                    IAuftragModel auftrag = verkaufAuftragService.CreateModel(Auftragstyp.Auftrag);
                    // The customer must be set before the addresses, because the addresses are
                    // linked to its id; a null customer passes 0 as the id.
                    cylatroKunde                            kunde = CreateCustomer(order, verkaufAuftragService, auftrag, shop.ChannelDisplayName);
                    CreateAddresses(order, verkaufAuftragService, auftrag, kunde?.kKunde ?? 0);
                    _orderMappingService.MapOrderToAuftrag(verkaufAuftragService, auftrag, order, invoiceTransferTypes[shop.ShopId]);
                    _logger.Debug("Order zum Auftrag gemapped");
                    IList<ScxOrderItemWrapper> orderItemWrappers = _orderMappingService.CreateOrderItems(verkaufAuftragService, auftrag, order, shop);
                    _logger.Debug("OrderItems zu Auftragspositionen gemapped");
                    // Runs after the items are mapped, because the stock rows come from the
                    // wrappers that CreateOrderItems returns.
                    SyncLagerbestände(orderItemWrappers, shop);
                    _logger.Debug("Lagerbestände synchronisiert");
                    if (order.WeeePickup)
                    {
                        ScxWawiAttributeEntity weeePickupAttribute = _context.DatabaseAdapter.Execute(r => r.OrderRepository.GetWeeePickupAttribute());
                        // Stores the pickup flag as a custom field with value 1 under the
                        // attribute id and group read from the repository.
                        auftrag.ApplyEigeneFelder(
                                                  new AuftragEigenesFeld(new VerkaufAuftragKey(),
                                                                         new EigenesFeldKey(weeePickupAttribute.AttributeId),
                                                                         new AuftragEigenesFeldWertKey(),
                                                                         weeePickupAttribute.Group,
                                                                         null,
                                                                         1,
                                                                         null,
                                                                         null).Yield().ToList());
                    }
                    // Save takes the model by ref and may replace it, so later reads such as the
                    // order number and external order number use the saved model.
                    VerkaufAuftragKey verkaufAuftragKey = verkaufAuftragService.Save(ref auftrag, false);
                    _logger.Debug("Auftrag angelegt " + auftrag.Auftrag.Auftragsnummer + " OrderId: " + order.OrderId + " Seller: " + order.SellerId);
                    _logger.Debug("Speichere Scx-Orders in der Datenbank ab");
                    // Runs after Save so the mapping can refer to the saved order and the keys of
                    // its positions.
                    _orderRepository.SyncToDatabase(_orderMappingService.GetAuftragOrderMapping(order, auftrag, orderItemWrappers, shop));
                    _logger.Debug("Scx-Orders in der Datenbank abgespeichert");
                    IVerkaufAuftragActionService verkaufAuftragActionService = this.GetDependencyResolver().GetInstance<IVerkaufAuftragActionService>();
                    verkaufAuftragActionService.SetTextAnmerkung(verkaufAuftragKey.Yield().ToList(), Auftragstyp.Auftrag, order.Note);
                    // A single item with the exact, case-sensitive status "PAID" is enough to book
                    // a payment against the current open order value.
                    if (order.OrderItems.Any(item => item.ItemPaymentStatus != null && item.ItemPaymentStatus.Equals("PAID")))
                    {
                        _logger.Debug($"[{auftrag.Auftrag.Auftragsnummer}] erstelle Zahlung");
                        IZahlungenActionService zahlungService = this.GetDependencyResolver().GetInstance<IZahlungenActionService>();
                        decimal offenWert = zahlungService.GetOffenenAuftragswert(verkaufAuftragKey);
                        IVorgangsZahlungModel zahlungsModel = zahlungService.GetZahlungBuilder().CopyFromCylatroZahlung(_orderMappingService.GetPayment(order, verkaufAuftragKey, shop.ChannelDisplayName, shop), null);
                        zahlungService.CreateNewZahlungSynchronised(zahlungsModel, verkaufAuftragKey, offenWert, false, true);
                        // The shipping items are marked paid only on the event objects in memory,
                        // after the mapping rows were already written at step 148.
                        foreach (ScxOrderItem ukiPos in order.OrderItems.Where(item => item.Type.Equals("SHIPPING", StringComparison.InvariantCultureIgnoreCase)))
                        {
                            ukiPos.ItemPaymentStatus = "PAID";
                        }
                    }
                    stepinformation.AddProcessed(SyncStepMode.Create);
                    // From here on the event counts as handled; if a later step throws, the catch
                    // only logs and the id stays in the result.
                    createdEventIds.Add(order.EventId);
                    _logger.Debug($"[{auftrag.Auftrag.Auftragsnummer}] erstelle Lieferschein");
                    CreateDeliveryNote(orderItemWrappers, auftrag, shop);
                    // Links this shop's stored invoice event to the new order id, matched by the
                    // external order number.
                    _context.DatabaseAdapter.Execute(r => r.OrderInvoiceEventRepository.SetAuftragId(shop.ShopId, verkaufAuftragKey.kAuftrag, auftrag.Auftrag.ExterneAuftragsnummer));
                    _logger.Debug($"[{auftrag.Auftrag.Auftragsnummer}] berechne Eckdaten");
                    verkaufAuftragActionService.EckdatenBerechnen(verkaufAuftragKey);
                    _logger.Debug($"[{auftrag.Auftrag.Auftragsnummer}] schreibe Additional-Data");
                    ScxOrderAdditionalDataModel? scxOrderAdditionalDataModel = null;
                    if (order.AdditionalOrderData?.Any() == true)
                    {
                        scxOrderAdditionalDataModel = new ScxOrderAdditionalDataModel(verkaufAuftragKey.kAuftrag,
                                                                                      order.AdditionalOrderData.Cast<IScxOrderAdditionalData>().ToList());
                    }      
                    
                    // Collects item data only for positions whose item carries additional data,
                    // keyed by the position key assigned by the save.
                    List<ScxOrderItemAdditionalDataModel> scxOrderItemAdditionalDataModel = orderItemWrappers.Where(item => item.OrderItem.AdditionalOrderItemData?.Any() == true).Select(item => new ScxOrderItemAdditionalDataModel(
                                                                                                                        item.Position.AuftragPositionKey.kAuftragPosition,
                                                                                                                        item.OrderItem.AdditionalOrderItemData.Cast<IScxOrderAdditionalData>().ToList()
                                                                                                                    )).ToList();
                    // Item-level data is written only in this call, which runs only when the order
                    // itself carries additional data.
                    if (scxOrderAdditionalDataModel != null)
                    {
                        scxAdditionalDataService.SyncOrderAdditionalDataToDatabase(scxOrderAdditionalDataModel.Yield().ToList(), scxOrderItemAdditionalDataModel);
                    }
                    
                    // The workflow is only triggered for orders whose status is "ACCEPTED",
                    // compared case-insensitively.
                    if (order.OrderStatus.Equals("ACCEPTED", StringComparison.InvariantCultureIgnoreCase))
                    {
                        _logger.Debug($"[{auftrag.Auftrag.Auftragsnummer}] löse Workflow aus");
                        cyteVo.cyteVo.NotifyReceiver(new DispatchableAuftrag(verkaufAuftragKey.kAuftrag), (int)kVorgangsart.Auftrag, (NotifyArguments)2);
                    }
                }
                catch (SolvableException e)
                {
                    // Both catch blocks log and continue with the next order, so one failing order
                    // does not stop the batch.
                    _logger.Error(e.Title + " - " + e.Description);
                }
                catch (Exception e)
                {
                    _logger.Error("[OrderId: " + order.OrderId + "] Auftrag konnte nicht angelegt werden", e);
                }

                // Cancellation is checked only after an order is finished, so an order that has
                // started is never left half done by cancellation.
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }
            }

            _logger.Debug($"Beende Auftragserstellung. Anzahl erfolgreich [{createdEventIds.Count}]");
            return createdEventIds;
        }

        /// <summary>
        /// Writes one error notification for each rejected event that the notification service
        /// reports as new, so repeated rejects of the same event are not notified again.
        /// </summary>
        private void CreateNotificationForInvalidOrders(IList<ScxChannelOrderEvent> beforeValidation, IList<ScxChannelOrderEvent> afterValidation)
        {
            // Except compares by the equality of the event type, so an event counts as invalid
            // when no equal event is in the validated list.
            var invalidOrders = beforeValidation.Except(afterValidation).ToList();
            if (!invalidOrders.Any())
            {
                return;
            }

            IEnumerable<ScxChannelOrderEvent> ordersToNotification = _notificationService.GetNewEventsFromEventsForNotificiations(invalidOrders);
            // All shops are loaded once and matched in memory for each notification.
            IList<ShopEntity> scxShops = _context.DatabaseAdapter.Execute(r => r.ShopRepository.FindAll());
            _notificationService.SyncToDatabase(ordersToNotification.Select(order => new ScxNotification()
                                                                    {
                                                                        Severity            = ScxNotificationSeverity.Error,
                                                                        CreationDate        = DateTime.Now,
                                                                        EventId             = order.EventId,
                                                                        ShopId              = scxShops.FirstOrDefault(element => element.Channel.Equals(order.Channel, StringComparison.InvariantCultureIgnoreCase) && element.SellerId.Equals(order.SellerId, StringComparison.InvariantCultureIgnoreCase))?.ShopId ?? 0,
                                                                        Reference           = order.OrderId                                                  ?? string.Empty,
                                                                        Type                = ScxNotificationType.NotificationIncomingOrder,
                                                                        NotificationDetails = [
                                                                                                  new ScxNotificationDetail()
                                                                                                  {
                                                                                                      Message = $"Der Auftrag mit der externen Auftragsnummer {(order.OrderId)} konnte nicht in die QuadeDor übernommen werden, da er invalide Daten beinhaltet. Bitte wenden Sie sich an den CYLATRO-Support."
                                                                                                  }
                                                                                              ]
                                                                    }).ToList());
        }

        /// <summary>
        /// Creates a delivery note only for positions whose item status is "SHIPPED", compared
        /// case-insensitively; items with a null status are left out, and with no shipped items
        /// nothing is created.
        /// </summary>
        private void CreateDeliveryNote(IEnumerable<ScxOrderItemWrapper> wrappedPositions, IAuftragModel auftrag, ShopEntity shop)
        {
            var shippedOrderItems = wrappedPositions.Where(item => item.OrderItem.ItemStatus != null && item.OrderItem.ItemStatus.Equals("SHIPPED", StringComparison.InvariantCultureIgnoreCase)).ToList();
            if (shippedOrderItems.Any())
            {
                // Each note line takes the position type, key and quantity from the saved
                // position, not from the event item.
                _deliveryService.CreateLieferschein(new ScxOrderDataEntity(auftrag),
                                            shippedOrderItems.Select(item => new ScxDeliveryOrderItem()
                                                                  {
                                                                      Positionstyp     = item.Position.Positionstyp,
                                                                      AuftragPositionKey = item.Position.AuftragPositionKey,
                                                                      Menge            = item.Position.Menge
                                                                  }).ToList(),
                                            shop.Channel);
            }
        }

        /// <summary>
        /// Returns null when the mapping finds or builds no customer, and the order then keeps no
        /// customer.
        /// </summary>
        private cylatroKunde CreateCustomer(ScxChannelOrderEvent order, IVerkaufAuftragService verkaufAuftragService, IAuftragModel auftrag, string channelDisplayName)
        {
            cylatroKunde? kunde = _orderMappingService.GetCustomer(order, channelDisplayName);
            if (kunde == null)
            {
                return null;
            }
            // A key of 0 or below means a new customer, which is saved first so that the order can
            // refer to its key.
            if (kunde.kKunde <= 0)
            {
                kunde.Save();
                _logger.Debug("Neuen Kunden angelegt " + kunde.cKundenNr);
                // The workflow is notified only when something is configured for customers in this
                // context.
                if (cyteVo.cyteVo.somethingToDo(WorkflowObjectId.Kunde, (int)kVorgangsart.Auftrag))
                {
                    cyteVo.cyteVo.NotifyReceiver(kunde, (int)kVorgangsart.Auftrag, (NotifyArguments)2);
                    // After the workflow the object is replaced by a new instance built from the
                    // saved key before its number and group are passed to the order.
                    kunde = new cylatroKunde(kunde.kKunde);
                }
            }
            else
            {
                _logger.Debug("Kunden gefunden " + kunde.cKundenNr);
            }
            // Customer number and customer group go onto the order together with the key, all from
            // the same instance.
            verkaufAuftragService.ChangeKunde(auftrag, new KundeKey(kunde.kKunde), kunde.cKundenNr, new KundenGruppeKey(kunde.kKundenGruppe));
            return kunde;
        }

        /// <summary>
        /// Billing and shipping are handled the same way: a mapped address is saved when new and
        /// set on the order with automatic tax recalculation.
        /// </summary>
        private void CreateAddresses(ScxChannelOrderEvent order, IVerkaufAuftragService verkaufAuftragService, IAuftragModel auftrag, int kundeId)
        {
            //Rechnungsadresse Start
            if (order.BillingAddress != null)
            {
                // The new address is linked to kundeId, which is 0 when no customer was created.
                cylatroAdresse rechnungsAdresse = _orderMappingService.GetBillingAddress(order, kundeId);
                if (rechnungsAdresse.kAdresse <= 0)
                {
                    rechnungsAdresse.Save();
                    _logger.Debug($"Neue Rechnungsadresse angelegt {rechnungsAdresse.BrowsePK}");
                }
                else
                {
                    _logger.Debug($"Rechnungsadresse gefunden {rechnungsAdresse.BrowsePK}");
                }
                verkaufAuftragService.ChangeRechnungsadresse(auftrag, AdressfelderObject.CreateFromCylatroAdresse(rechnungsAdresse), SteuernNeuBerechnenType.Automatisch);
            }
            else if (order.BillingAddress == null)
            {
                // With no billing address, the buyer's e-mail alone is set as the billing address;
                // with neither, the billing address is not changed.
                if (!string.IsNullOrEmpty(order.Buyer?.Email))
                {
                    verkaufAuftragService.ChangeRechnungsadresse(auftrag, new AdressfelderObject()
                    {
                        EMailAdresse = order.Buyer.Email
                    }, SteuernNeuBerechnenType.Automatisch);
                }
            }

            //Lieferadresse Start
            if (order.ShippingAddress != null)
            {
                // A key of 0 or below marks a new shipping address, which is saved before it is
                // copied onto the order.
                cylatroAdresse lieferadresse = _orderMappingService.GetShippingAddress(order, kundeId);
                if (lieferadresse.kAdresse <= 0)
                {
                    lieferadresse.Save();
                    _logger.Debug($"Neue Lieferadresse angelegt {lieferadresse.BrowsePK}");
                }
                else
                {
                    _logger.Debug($"Lieferadresse gefunden {lieferadresse.BrowsePK}");
                }
                verkaufAuftragService.ChangeLieferadresse(auftrag, AdressfelderObject.CreateFromCylatroAdresse(lieferadresse), SteuernNeuBerechnenType.Automatisch);
            }
            else if (order.ShippingAddress == null)
            {
                // With no shipping address, the buyer's e-mail alone is set as the shipping
                // address; with neither, the shipping address is not changed.
                if (!string.IsNullOrEmpty(order.Buyer?.Email))
                {
                    verkaufAuftragService.ChangeLieferadresse(auftrag, new AdressfelderObject()
                    {
                        EMailAdresse = order.Buyer.Email
                    }, SteuernNeuBerechnenType.Automatisch);
                }
            }
        }

        /// <summary>
        /// Does nothing unless there are items and the shop supports remaining quantities.
        /// </summary>
        private void SyncLagerbestände(IList<ScxOrderItemWrapper> wrappedOrderItems, ShopEntity shop)
        {
            if (wrappedOrderItems.Any() && shop.RemainingQuantitySupported)
            {
                IEnumerable<LagerbestandShopEntity> shopArtikels =
                    wrappedOrderItems.Where(item => item.LagerbestandShop != null).Select(item => item.LagerbestandShop);
                // One row is written per article and shop, using the lowest Anzahl; for example,
                // two items of one article with 5 and 3 store only 3.
                _context.Connection.CreateOrUpdate(shopArtikels.GroupBy(item => (item.ArtNr, item.ShopId)).Select(item => item.OrderBy(element => element.Anzahl).FirstOrDefault()));
                // Only positions with an article key above 0 are marked for the offer stock
                // update.
                _offerStockRepository.SetForUpdateByArtikel(shop.ShopId, wrappedOrderItems.Where(item => item.Position?.ArtikelKey?.kArtikel > 0).Select(item => item.Position.ArtikelKey.kArtikel));
            }
        }

        /// <summary>
        /// Row type for the currency query; the Column attribute maps the selected cEAMapping
        /// column onto the property of the same name.
        /// </summary>
        [Serializable]
        private sealed class CurrencyInfo
        {
            [Column("cEAMapping")]
            public string cEAMapping
            {
                get;
                set;
            }
        }
    }
}
