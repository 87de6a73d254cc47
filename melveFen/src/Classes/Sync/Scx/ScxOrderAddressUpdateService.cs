/*
 * Applies validated marketplace address-update events to existing sales orders and returns the ids
 * of the events whose order was saved. Events first go through the validation adapter, and invalid
 * ones become warning notifications. Valid events are matched against orders that are loaded in
 * one query. Tax-recalculation positions for flagged orders are fetched ahead into a lookup. Each
 * matched order then gets its new billing and shipping addresses, and a customer if it has none.
 * It also gets the buyer VAT id and taxes redetermined for the fetched positions before it is
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CYLATRO;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database.Entities.SCX;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Validator;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Notification;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Services;
using CYLATRO.Wawi.Sync.Core.Services.Scx;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;

namespace melveFen.Classes.Sync.Scx;

public class ScxOrderAddressUpdateService
{
    /// <summary>
    /// Supplies the database connection used by the repositories and the mapping service, and the
    /// logger that is wrapped in a proxy for this class.
    /// </summary>
    private readonly ScxContext _context;
    private readonly IScxLogger _logger;

    private readonly ScxValidationServiceAdapter _validationAdapter;
    private readonly IScxNotificationService _notificationService;

    private readonly IVorgangService _vorgangService;
    private readonly IScxShopService _shopService;

    /// <summary>
    /// Resolves the order, notification and shop services once per instance. The order-editing
    /// service is resolved on each call to UpdateOrderAddresses instead.
    /// </summary>
    public ScxOrderAddressUpdateService(ScxContext context)
    {
        _context = context;
        _logger = context.Logger.CreateProxy(context.Logger.CallType, typeof(ScxOrderAddressUpdateService));
        _validationAdapter = new(context);
        _vorgangService = this.GetInstanceResolver().GetInstance<IVorgangService>();
        _notificationService = this.GetInstanceResolver().GetInstance<IScxNotificationService>();
        _shopService = this.GetDependencyResolver().GetInstance<IScxShopService>();
    }

    /// <summary>
    /// Returns only the ids of events whose order was saved. Events with no matching order, with no
    /// shop, or that threw are left out. Empty input or an already cancelled token returns an empty
    /// list before any validation runs.
    /// </summary>
    public List<string> UpdateOrderAddresses(List<ScxOrderAddressUpdateEvent> addressUpdates, CancellationToken cancellationToken)
    {
        if (!addressUpdates.Any() || cancellationToken.IsCancellationRequested)
        {
            return [];
        }

        // Item1 holds the valid results and Item2 the invalid ones. Notifications for invalid
        // events are written before any order is touched, even when no valid event remains.
        var validationResult = _validationAdapter.Validate(addressUpdates);
        CreateNotificationForInvalidAddresses(validationResult.Item2);

        var validAddressUpdates = validationResult.Item1.Select(item => item.Data).ToList();
        if (!validAddressUpdates.Any())
        {
            return [];
        }

        _logger.Debug("UpdateOrderAddresses...");
        var auftragService = this.GetDependencyResolver().GetInstance<IVerkaufAuftragService>();
        var eventIds = new List<string>();
        // Loads the orders for all valid events in a single repository call rather than one query
        // per event.
        var orders = new OrderRepository(_context.Connection).FindByAddressUpdateEvent(validAddressUpdates);

        // Only orders flagged RecalculateTaxes contribute ids. Indexing the lookup with a missing
        // order id yields an empty sequence, so such orders pass an empty position set to tax
        // redetermination.
        var recalculateTaxLookup = new OrderItemRepository(_context.Connection)
            .FindRecalculateTaxByAuftragIds(orders.Where(item => item.RecalculateTaxes).Select(item => item.AuftragId).ToList())
            .ToLookup(item => item.AuftragId);
        foreach (var item in validAddressUpdates)
        {
            CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities.OrderEntity? auftragData = null;
            try
            {
                // All three keys are compared case-insensitively and the first match wins; for
                // example, channel "Shop" in the event matches "SHOP" on the order.
                auftragData = orders.FirstOrDefault(element =>
                    element.Channel.Equals(item.Channel, StringComparison.InvariantCultureIgnoreCase) &&
                    element.OrderId.Equals(item.OrderId, StringComparison.InvariantCultureIgnoreCase) &&
                    element.SellerId.Equals(item.SellerId, StringComparison.InvariantCultureIgnoreCase)
                );
                // An event without a matching order is skipped and not added to eventIds. The loop
                // stops here early only if cancellation was requested.
                if (auftragData is null)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }

                    continue;
                }

                var auftrag = auftragService.Load(new CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey(auftragData.AuftragId));
                // Prefers the buyer e-mail from the event; when it is null or empty, the loaded
                // order's current billing e-mail is used. That value is then written into both
                // incoming addresses.
                var email = !string.IsNullOrEmpty(item.Buyer?.Email)
                    ? item.Buyer?.Email
                    : auftrag.Rechnungsadresse.EMailAdresse;

                var mapping = new ScxAdressMappingService(_context.Connection);
                ShopEntity shop = _shopService.GetShop(channelName: item.Channel, sellerId: item.SellerId);
                var vatId = item.Buyer?.VatId ?? string.Empty;
                // A ShopId below 1 means no shop was found for this channel and seller. The event
                // is logged and skipped without changing the order.
                if (shop.ShopId < 1)
                {
                    _logger.Error("Es konnte kein Eintrag zu der übergebenen SellerId " + item.SellerId +
                                  " gefunden werden. Adressupdate kann nicht durchgeführt werden.");
                    continue;
                }

                if (item.BillingAddress is not null)
                {
                    item.BillingAddress.EMail = email;
                    var adressfelder = ScxAdressMappingService.GetAdressfelder(item.BillingAddress, item.Buyer,
                        AdressTyp.Rechnungsadresse);
                    // Tax redetermination is disabled here because taxes are recalculated once
                    // further down, after the customer and VAT id are settled.
                    auftragService.ChangeRechnungsadresse(auftrag, adressfelder,
                        CYLATRO.Data.Contracts.TransferObjects.Verkauf.SteuernNeuBerechnenType.KeinNeubestimmen);

                    // For an order that already has a customer, the billing address is also
                    // matched against that customer's addresses. A result with kAdresse of 0 or
                    // below is new and gets saved.
                    if (auftragData.KundeId.HasValue)
                    {
                        var address = mapping.GetAddress(item.BillingAddress, new ScxOrderBuyer()
                        {
                            Email = email,
                            VatId = vatId
                        }, auftragData.KundeId.GetValueOrDefault(), AdressTyp.Rechnungsadresse);
                        if (address.kAdresse <= 0)
                        {
                            address.Save();
                            _logger.Debug($"Neue Rechnungsadresse durch Adressupdate angelegt {address.BrowsePK}");
                        }
                        else
                        {
                            _logger.Debug($"Rechnungsadresse gefunden {address.BrowsePK}");
                        }
                    }
                }

                if (item.ShippingAddress is not null)
                {
                    item.ShippingAddress.EMail = email;
                    // Same handling as the billing branch, applied to the delivery address.
                    auftragService.ChangeLieferadresse(auftrag,
                        ScxAdressMappingService.GetAdressfelder(item.ShippingAddress, item.Buyer,
                            AdressTyp.Lieferadresse),
                        CYLATRO.Data.Contracts.TransferObjects.Verkauf.SteuernNeuBerechnenType.KeinNeubestimmen);
                    if (auftragData.KundeId.HasValue)
                    {
                        var address = mapping.GetAddress(item.ShippingAddress, new ScxOrderBuyer()
                        {
                            Email = email,
                            VatId = vatId
                        },  auftragData.KundeId.GetValueOrDefault(), AdressTyp.Lieferadresse);
                        if (address.kAdresse <= 0)
                        {
                            address.Save();
                            _logger.Debug($"Neue Lieferadresse durch Adressupdate angelegt {address.BrowsePK}");
                        }
                        else
                        {
                            _logger.Debug($"Lieferadresse gefunden {address.BrowsePK}");
                        }
                    }
                }

                // Only an order without a customer gets one, built from the billing address.
                // Without a billing address the order stays without a customer.
                if (!auftragData.KundeId.HasValue && item.BillingAddress is not null)
                {
                    var kunde = mapping.GetCustomer(item.BillingAddress, auftrag.Auftrag.SpracheKey,
                        shop.ChannelDisplayName, item.Buyer);


                    // A kKunde of 0 or below means no existing customer matched, so the new one is
                    // saved. The object is rebuilt from its key after the receiver notification.
                    if (kunde.kKunde <= 0)
                    {
                        kunde.Save();
                        _logger.Debug($"Neuen Kunden angelegt bei AddressUpdate {kunde.cKundenNr}");

                        if (cyteVo.cyteVo.IsSomethingToDo(5, 1))
                        {
                            cyteVo.cyteVo.NotifyReceiver(kunde, 1, cyteVo.NotifyArguments.Kunde_KundenGeworben);
                            kunde = new prireTec.classes.solsaTec.cylatroKunde(kunde.kKunde);
                        }
                    }
                    else
                    {
                        _logger.Debug($"Kunden gefunden bei AddressUpdate {kunde.cKundenNr}");
                        // An event without a VAT id falls back to the found customer's stored VAT
                        // id. A newly created customer does not supply one.
                        if (string.IsNullOrWhiteSpace(vatId))
                            vatId = kunde.cUSTID;
                    }

                    if (item.ShippingAddress is not null)
                    {
                        // Also stores the delivery address for the newly assigned customer, looked
                        // up with the e-mail only.
                        var address = mapping.GetAddress(item.ShippingAddress, new ScxOrderBuyer()
                        {
                            Email = email
                        }, kunde.kKunde, AdressTyp.Lieferadresse);
                        if (address.kAdresse <= 0)
                        {
                            address.Save();
                        }

                        _logger.Debug("Neue Lieferadresse zu angelegt bei AddressUpdate zu Kunde " + kunde.cKundenNr);
                    }

                    var kundeKey = new KundeKey(kunde.kKunde);
                    // Links the order to the customer's key, number and customer group.
                    auftragService.ChangeKunde(auftrag, kundeKey, kunde.cKundenNr, new KundenGruppeKey(kunde.kKundenGruppe), false, false, false);
                }

                // Set on every matched order. For example, when the event has no VAT id and the
                // order already had a customer, this writes an empty string.
                auftrag.Auftrag.KundeUstId = vatId;

                // Restricts redetermination to this order's fetched positions, matched by position
                // key, computed from the billing address only. A false result is logged at debug
                // level and the order is still saved.
                var positionen = recalculateTaxLookup[auftragData.AuftragId].Select(element => element.AuftragPositionId).ToHashSet();
                var positions = auftrag.GetPositionen().Where(pos => positionen.Contains(pos.AuftragPositionKey.kAuftragPosition));
                if (!_vorgangService.ErmittleSteuern(auftrag, positions, CYLATRO.Data.Contracts.TransferObjects.Verkauf.SteuernNeuBerechnenType.OnlyUseBillingAddress))
                {
                    _logger.Debug($"Für den Auftrag {auftrag.Auftrag.Auftragsnummer} konnten Steuern nach dem Adressupdate für einzelne Positionen nicht korrekt berechnet werden");
                }


                // Saves with workflow notification but with the UpdateShop and UpdateVersandBoxen
                // options switched off.
                auftragService.Save(auftrag, new AuftragSaveOptions
                {
                    NotifyWorkflows = true,
                    UpdateShop = false,
                    UpdateVersandBoxen = false
                });

                // The event id is recorded only after the save succeeded.
                eventIds.Add(item.EventId);
            }
            catch (Exception ex)
            {
                // The failing event is logged with its order and event keys and is not added to
                // eventIds.
                _logger.Error("Error UpdateOrderAddresses", ex.Message);
                _logger.Error($"kAuftrag = {auftragData.AuftragId} Channel = {item.Channel} OrderId = {item.OrderId} SellerId = {item.SellerId}");
            }

            // Cancellation is checked after each event, so the current order is finished first.
            // Ids collected so far are still returned.
            if (cancellationToken.IsCancellationRequested)
            {
                break;
            }
        }

        _logger.Debug("UpdateOrderAddresses finished");
        return eventIds;
    }

    /// <summary>
    /// Keeps the first invalid result per event id and passes them to
    /// CompareWithDatabaseAndGetOnlyNewEvents. Warnings are saved only for the events it returns.
    /// </summary>
    private void CreateNotificationForInvalidAddresses(IEnumerable<IScxValidationResult<ScxOrderAddressUpdateEvent>> invalidResults)
    {
        var items = invalidResults.ToList();
        if (!items.Any())
        {
            return;
        }

        var invalidAddressUpdateEvents = _notificationService.CompareWithDatabaseAndGetOnlyNewEvents(
            items.GroupBy(item => item.Data.EventId).ToDictionary(group => group.Key, group => group.First()));
        _notificationService.SaveNotifications(invalidAddressUpdateEvents.Select(
            item =>
            {
                var notificationEntity = new NotificationEntity
                {
                    Severity = (byte)NotificationSeverity.Warning,
                    CreationDate = DateTime.Now,
                    EventId = item.Data.EventId,
                    ShopId = _shopService.GetShop(channelName: item.Data.Channel, sellerId: item.Data.SellerId)?.ShopId ?? 0,
                    Reference = item.Data.OrderId ?? string.Empty,
                    Type = (byte)NotificationType.SocialCommerce,
                    Gelesen = false,
                    DetailEntities = _notificationService.CreateNotificationDetails(
                        "Die Adressen zum Auftrag mit externer Auftragsnummer " + item.Data.OrderId +
                        " konnten nicht in CYLATRO-Wawi übernommen werden, da sie invalide Daten beinhaltet. Bitte wenden Sie sich an den CYLATRO-Support.",
                        item).ToList()
                };
                return notificationEntity;
            }).ToList());
    }
}
