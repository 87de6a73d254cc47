/*
 * Turns marketplace order-cancellation events into changes on sales orders, or into stored error
 * notifications. For denied events, SetOrderCancellationDenied drops events already known to the
 * notification service, looks up order data and shops, and saves one error notification per new
 * event. For requests, ProcessOrderCancellationRequest loads order rows per order id and lets the
 * subclass set requested quantities per line. It then tries a complete cancellation and, failing
 * that, reduces position quantities and totals, possibly booking a negative payment. Each outcome
 * lands in the shared Accepted or Denied lists, which SyncToDatabase sees afterwards and
 * ResetLists replaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Sync.Core.Domain.Scx;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Order;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Sync.Core.Services.Scx;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Dtos.Order;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Notification;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Payment;

namespace melveFen.Classes.Sync.Scx
{
    /// <summary>
    /// Subclasses supply SyncToDatabase and SetRequestedCancellationQuantity, and read Accepted and
    /// Denied. Those lists keep growing across calls of ProcessOrderCancellationRequest until
    /// ResetLists is called.
    /// </summary>
    public abstract class ScxOrderCancellationServiceAbstractBase
    {
        private readonly CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services.IScxLogger _logger;
        private readonly CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Payment.IScxPaymentService _paymentService;
        private readonly CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Shop.IScxSellerShopService _scxSellerShopService;

        protected ScxOrderCancellationServiceAbstractBase(CYLATRO.Wawi.Sync.Core.Services.Scx.ScxContext context)
        {
            this.Context = context;
            // The logger proxy is created for the base type, not the runtime subclass type.
            this._logger = context.Logger.CreateProxy(typeof (ScxOrderCancellationServiceAbstractBase));
            this.Accepted = new System.Collections.Generic.List<CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Order.ScxOrderCancellationRequestEventModel>();
            this.Denied = new System.Collections.Generic.List<CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Order.ScxOrderCancellationRequestEventModel>();
            // Payment and seller-shop services are resolved once and kept for the instance's
            // lifetime. The notification, order, action and payment-action services are resolved
            // anew on each call that needs them.
            this._paymentService = ((CYLATRO.Infrastructure.Ioc.IDependencyResolver) this.GetInstanceResolver()).GetInstance<CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Payment.IScxPaymentService>();
            this._scxSellerShopService = ((CYLATRO.Infrastructure.Ioc.IDependencyResolver) this.GetInstanceResolver()).GetInstance<CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Shop.IScxSellerShopService>();
        }

        /// <summary>
        /// Filled only by ProcessOrderCancellationRequest with requests whose order was cancelled
        /// fully or partly. The private setter means only ResetLists swaps the instance.
        /// </summary>
        protected System.Collections.Generic.List<CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Order.ScxOrderCancellationRequestEventModel> Accepted { get; private set; }

        /// <summary>
        /// Holds requests with no matching order or whose cancellation failed; the event's Reason
        /// field carries the German reason text set before adding.
        /// </summary>
        protected System.Collections.Generic.List<CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Order.ScxOrderCancellationRequestEventModel> Denied { get; private set; }

        protected CYLATRO.Wawi.Sync.Core.Services.Scx.ScxContext Context { get; }

        /// <summary>
        /// Returns the ids of all incoming events, in both branches, including duplicates and
        /// events already known. Only new, de-duplicated events produce log entries and
        /// notifications.
        /// </summary>
        public System.Collections.Generic.List<string> SetOrderCancellationDenied(System.Collections.Generic.IList<CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders.ScxOrderCancellationDeniedEvent> events)
        {
            CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Notification.IScxNotificationService notificationService = ((CYLATRO.Infrastructure.Ioc.IDependencyResolver) this.GetInstanceResolver()).GetInstance<CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Notification.IScxNotificationService>();
            // Duplicate event ids within the batch collapse to their first event before the
            // database comparison; e.g. ids A, A, B give a dictionary of two entries.
            System.Collections.Generic.List<CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders.ScxOrderCancellationDeniedEvent> newEvents = notificationService.CompareWithDatabaseAndGetOnlyNewEvents(events.GroupBy(item => item.EventId).ToDictionary(group => group.Key, group => group.First())).ToList();
            if (newEvents.Count > 0)
            {
                CYLATRO.Framework.Core.Tools.Logging.ILogger logger = (CYLATRO.Framework.Core.Tools.Logging.ILogger) this._logger;
                logger.Debug($"Es wurden [{newEvents.Count}] Auftragsstornos abgelehnt");
            }
            else
                return events.Select(item => item.EventId).ToList();
            // The order-data lookup uses the request ids of every incoming event, not just the new
            // ones; the loop below only reads the matches it needs.
            System.Collections.Generic.IEnumerable<string> orderCancellationRequestIds = events.Select(item => item.OrderCancellationRequestId);
            System.Collections.Generic.IList<ScxOrderDataEntity> orderDatas = this.Context.DatabaseAdapter.Execute<System.Collections.Generic.IList<ScxOrderDataEntity>>((Func<ScxRepositoryCollection, System.Collections.Generic.IList<ScxOrderDataEntity>>) (r => r.OrderDataRepository.FindByOrderCancellationRequestIds(orderCancellationRequestIds)));
            // One shop lookup for the distinct seller ids replaces a query per event.
            System.Collections.Generic.IList<CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Dtos.Shop.ShopScxDto> shops = this._scxSellerShopService.FindScxShopsBySellerIds(events.Select(item => item.SellerId).Distinct().ToList());
            List<ScxNotificationDto> notifications = new List<ScxNotificationDto>();
            foreach (CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders.ScxOrderCancellationDeniedEvent deniedEvent in newEvents)
            {
                // Null when no order data has this request id; the message, reference and
                // reference id below each handle that case.
                ScxOrderDataEntity scxOrderDataEntity = orderDatas.FirstOrDefault(element => element.OrderCancellationRequestId == deniedEvent.OrderCancellationRequestId);
                // Seller ids are compared with InvariantCulture, which is case-sensitive; a miss
                // leaves shopScxDto null.
                CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Dtos.Shop.ShopScxDto shopScxDto = shops.FirstOrDefault(element => element.SellerId.Equals(deniedEvent.SellerId, StringComparison.InvariantCulture));
                CYLATRO.Framework.Core.Tools.Logging.ILogger logger = (CYLATRO.Framework.Core.Tools.Logging.ILogger) this._logger;
                string message = scxOrderDataEntity != null
                    ? $"Stornierung für Auftrag {scxOrderDataEntity.Reference} wurde vom Channel {scxOrderDataEntity.Channel} abgelehnt.{Environment.NewLine}{deniedEvent.Reason}"
                    : $"Auftrag nicht gefunden. Es existiert keine SCX-Order mit der cOrderCancellationRequestId {deniedEvent.OrderCancellationRequestId}.{Environment.NewLine}{deniedEvent.Reason}";
                logger.Debug(message);
                // Every denied event is recorded with Error severity, stamped with local time.
                ScxNotificationDto scxNotificationDto = new ScxNotificationDto()
                {
                    Severity = ScxNotificationSeverity.Error,
                    CreationDate = DateTime.Now,
                    EventId = deniedEvent.EventId
                };
                // Without a matching shop the notification gets shop key 0.
                scxNotificationDto.ShopKey = new CYLATRO.Data.Contracts.Keys.ShopKey(shopScxDto?.ShopId.kShop ?? 0);
                // A missing order gives an empty Reference but a null ReferenceId.
                scxNotificationDto.Reference = scxOrderDataEntity?.Reference ?? string.Empty;
                scxNotificationDto.Type = ScxNotificationType.OrderCancellationDenied;
                scxNotificationDto.ReferenceId = scxOrderDataEntity?.ReferenceId;
                scxNotificationDto.OrderCancellationRequestId = deniedEvent.OrderCancellationRequestId;
                // The marketplace's reason text becomes the single detail line.
                scxNotificationDto.DetailEntities = new List<ScxNotificationDetailDto>()
                {
                    new ScxNotificationDetailDto() { Message = deniedEvent.Reason }
                };
                notifications.Add(scxNotificationDto);
            }
            if (notifications.Any<CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Dtos.Order.ScxNotificationDto>())
                notificationService.SaveNotifications((System.Collections.Generic.IEnumerable<CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Dtos.Order.ScxNotificationDto>) notifications);
            // Callers get every incoming id back, so already-known events are reported as handled
            // too.
            return events.Select(item => item.EventId).ToList();
        }

        /// <summary>
        /// Returns all event ids once any work was done. The token is only checked at the start, so
        /// a started batch always runs to the end and calls SyncToDatabase.
        /// </summary>
        public System.Collections.Generic.List<string> ProcessOrderCancellationRequest(
          System.Collections.Generic.IList<CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders.ScxOrderCancellationRequestEvent> events,
          System.Threading.CancellationToken cancellationToken)
        {
            // An empty batch or an already cancelled token returns an empty list and skips
            // SyncToDatabase.
            if (!events.Any() || cancellationToken.IsCancellationRequested)
                return new System.Collections.Generic.List<string>();
            CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.IVerkaufAuftragService verkaufAuftragService = this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.IVerkaufAuftragService>();
            // Order rows for all events come from one query and are grouped by OrderId, one group
            // per marketplace order.
            List<System.Linq.IGrouping<string, CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity.AuftragDataEntity>> auftragDataGroups = new CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.AuftragDataRepository(this._logger, this.Context.Connection).FindByOrderIds(events.Select(item => item.OrderId)).GroupBy(item => item.OrderId).ToList();
            // Local cancellation reasons are loaded once for the distinct marketplace reasons of
            // the batch.
            System.Collections.Generic.IList<CYLATRO.Database.Entities.Verkauf.AuftragStornogrundEntity> scxCancellationReasons = this.Context.DatabaseAdapter.Execute<System.Collections.Generic.IList<CYLATRO.Database.Entities.Verkauf.AuftragStornogrundEntity>>((Func<ScxRepositoryCollection, System.Collections.Generic.IList<CYLATRO.Database.Entities.Verkauf.AuftragStornogrundEntity>>) (r => r.AuftragStornogrundRepository.FindAllForScxCancellationReasons(events.Select(item => item.CancelReason).Distinct())));
            foreach (CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders.ScxOrderCancellationRequestEvent cancellationEvent in events)
            {
                // Order ids are matched ignoring case.
                System.Linq.IGrouping<string, CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity.AuftragDataEntity> auftragDataGroup = auftragDataGroups.FirstOrDefault(item => item.Key.Equals(cancellationEvent.OrderId, StringComparison.InvariantCultureIgnoreCase));
                List<CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity.AuftragDataEntity> auftragDatas = auftragDataGroup != null ? auftragDataGroup.ToList() : null;
                // No rows means no local order: the request is denied with a fixed reason and a
                // null AuftragId.
                if (auftragDatas == null || !auftragDatas.Any())
                {
                    cancellationEvent.Reason = "Es wurde kein Auftrag zum gesendeten Storno gefunden.";
                    this.Denied.Add(new CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Order.ScxOrderCancellationRequestEventModel()
                    {
                        OrderCancellationRequestEvent = cancellationEvent,
                        AuftragId = new int?()
                    });
                }
                else
                {
                    // The local order id is taken from the first row of the group.
                    int auftragId = auftragDatas.First().AuftragId;
                    // Items are grouped per order line so that each matching row gets all its
                    // cancellation items in one call. Items whose line id has no row are ignored.
                    // The rows updated here are what IsCompleteCancellation and CancelPositions
                    // read next.
                    foreach (System.Linq.IGrouping<string, CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders.ScxOrderCancellationItem> groupedOrderItem in cancellationEvent.OrderItems.GroupBy(item => item.OrderItemId))
                    {
                        CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity.AuftragDataEntity auftragDataEntity = auftragDatas.FirstOrDefault(item => item.OrderItemId.Equals(groupedOrderItem.Key, StringComparison.InvariantCultureIgnoreCase));
                        if (auftragDataEntity != null)
                            this.SetRequestedCancellationQuantity(groupedOrderItem.Select(item => item), auftragDataEntity);
                    }
                    // The marketplace reason is matched against ScxMapping ignoring case; with no
                    // match the key Sonstiges is used in the call below.
                    CYLATRO.Database.Entities.Verkauf.AuftragStornogrundEntity stornogrund = scxCancellationReasons.FirstOrDefault(item => item.ScxMapping.Equals(cancellationEvent.CancelReason, StringComparison.InvariantCultureIgnoreCase));
                    CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Order.ScxOrderCancellationRequestEventModel cancellationRequestEventModel = new CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Order.ScxOrderCancellationRequestEventModel()
                    {
                        OrderCancellationRequestEvent = cancellationEvent,
                        AuftragId = new int?(auftragId)
                    };
                    string reason;
                    // The partial path runs only when the complete cancellation returns false,
                    // including when it threw. When both fail, the partial path's reason is the
                    // one kept.
                    if (this.TryCancelOrder(auftragDatas, auftragId, stornogrund == null ? CYLATRO.Data.Contracts.Keys.AuftragStornogrundKey.Sonstiges : stornogrund.AuftragStornogrundKey, out reason) || this.TryCancelOrderPartitionally(auftragDatas, auftragId, verkaufAuftragService, out reason))
                    {
                        this.Accepted.Add(cancellationRequestEventModel);
                    }
                    else
                    {
                        cancellationEvent.Reason = reason;
                        this.Denied.Add(cancellationRequestEventModel);
                    }
                }
            }
            // Called once after the loop, with Accepted and Denied holding this batch's results on
            // top of any earlier ones not reset.
            this.SyncToDatabase();
            return events.Select(item => item.EventId).ToList();
        }

        /// <summary>
        /// Called once per non-empty, not-cancelled run of ProcessOrderCancellationRequest, after
        /// all events were sorted into Accepted or Denied.
        /// </summary>
        protected abstract void SyncToDatabase();

        /// <summary>
        /// Called once per order line group that has a matching row, before any cancellation is
        /// tried on that order.
        /// </summary>
        protected abstract void SetRequestedCancellationQuantity(
          System.Collections.Generic.IEnumerable<CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders.ScxOrderCancellationItem> items,
          CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity.AuftragDataEntity auftragData);

        /// <summary>
        /// A row blocks complete cancellation if any of it was delivered, or if nothing was
        /// delivered and the requested quantity differs from the open quantity. E.g. open 3 with
        /// requested 2 returns false, and the partial path takes over. Otherwise every row must
        /// have CancellationRequested, or at least every row whose Positionstyp is not 2.
        /// </summary>
        private static bool IsCompleteCancellation(
          System.Collections.Generic.IList<CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity.AuftragDataEntity> auftragDatas)
        {
            if (auftragDatas.Any(item => item.AnzahlGeliefert > 0.0M || (item.RequestedCancellationQuantity != item.AnzahlOffen && item.AnzahlGeliefert == 0.0M)))
                return false;
            return auftragDatas.All(item => item.CancellationRequested) || auftragDatas.Where(item => item.Positionstyp != 2).All(item => item.CancellationRequested);
        }

        /// <summary>
        /// Returns true only when the action service reports every order cancelled. The default
        /// reason stays when the preconditions fail.
        /// </summary>
        private bool TryCancelOrder(
          System.Collections.Generic.IList<CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity.AuftragDataEntity> auftragDatas,
          int auftragId,
          CYLATRO.Data.Contracts.Keys.AuftragStornogrundKey stornogrundKey,
          out string reason)
        {
            reason = "Das Storno wurde abgelehnt.";
            if (!ScxOrderCancellationServiceAbstractBase.IsCompleteCancellation(auftragDatas))
                return false;
            try
            {
                CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.IVerkaufAuftragActionService actionService = this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.IVerkaufAuftragActionService>();
                // The order key, the reason key, the two exception flags, the reason setting and
                // the fixed text "SCX Abgleich" go into one cancellation parameter.
                CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter.AuftragStornoParameter auftragStornoParameter = new CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter.AuftragStornoParameter(new CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey(auftragId), stornogrundKey, CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter.AuftragStornoAusnahmen.VollstaendigeLieferungStattfinden | CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter.AuftragStornoAusnahmen.MitZahlung, CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter.AuftragStornoEinstellungen.StornogrundVerwenden, "SCX Abgleich");
                return actionService.Stornieren(auftragStornoParameter, (CYLATRO.Database.IDatabaseConnection) null).AlleAuftraegeStorniert;
            }
            catch (System.Exception ex)
            {
                // The exception is logged with only its message, and a more specific reason
                // replaces the default.
                this._logger.Error($"Auftragsstorno für Auftrag {auftragId} konnte nicht durchgeführt werden", ex.Message);
                reason = "Der Auftrag konnte nicht vollständig storniert werden. Das Storno wurde abgelehnt.";
                return false;
            }
        }

        /// <summary>
        /// Cuts quantities on the loaded order model, books a negative payment for paid lines if
        /// needed, and then saves the model. Any exception returns false with the last reason set.
        /// </summary>
        private bool TryCancelOrderPartitionally(
          System.Collections.Generic.IList<CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity.AuftragDataEntity> auftragDatas,
          int auftragId,
          CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.IVerkaufAuftragService verkaufAuftragService,
          out string reason)
        {
            reason = "Das Storno wurde abgelehnt.";
            try
            {
                CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.IVerkaufAuftragService auftragService = verkaufAuftragService;
                CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey auftragKey = new CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey(auftragId);
                CYLATRO.Database.IDatabaseConnection connection = (CYLATRO.Database.IDatabaseConnection) null;
                CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag.IAuftragModel auftragModel = auftragService.Load(auftragKey, connection);
                System.Collections.Generic.IReadOnlyList<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag.IAuftragPositionModel> positionen = auftragModel.GetPositionen();
                Decimal summeZahlung = 0.0M;
                CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.IZahlungenActionService zahlungenActionService = this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.IZahlungenActionService>();
                // The first pass covers positions that are not Stueckliste. A rejected quantity
                // returns false with the reason CancelPositions set.
                if (!this.CancelPositions(positionen.Where(item => item.Positionstyp != CYLATRO.Data.Contracts.TransferObjects.Verkauf.Positionstyp.Stueckliste).ToList(), auftragDatas, ref reason, ref summeZahlung))
                    return false;
                // Stueckliste positions are handled only if every row left unprocessed has
                // Positionstyp 2, which also holds when no row is left. summeZahlung keeps adding
                // up across both passes.
                if (auftragDatas.Where(item => !item.IsProcessed).All(item => item.Positionstyp == 2) && !this.CancelPositions(positionen.Where(item => item.Positionstyp == CYLATRO.Data.Contracts.TransferObjects.Verkauf.Positionstyp.Stueckliste).ToList(), auftragDatas, ref reason, ref summeZahlung))
                    return false;
                // Amount already paid on the order, the sum of all its payment amounts.
                Decimal summeZahlungen = zahlungenActionService.GetZahlungen(new CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey(auftragId), (CYLATRO.Database.IDatabaseConnection) null).Sum(item => item.Betrag);
                // With no payments, nothing is refunded whatever the cut positions were worth.
                if (summeZahlungen == 0.0M)
                    summeZahlung = 0.0M;
                // A refund larger than the payments is capped at their total; e.g. payments 50 and
                // summeZahlung -80 give -50.
                if (summeZahlungen != 0.0M && summeZahlungen + summeZahlung < 0.0M)
                    summeZahlung = -summeZahlungen;
                if (summeZahlung < 0.0M)
                {
                    // The shop is found through the ShopId of the order's first row. It supplies
                    // the fallback payment type and the channel name in the note.
                    CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Dtos.Shop.ScxSellerShopDto scxSellerShopDto = this.Context.ActiveShops.FirstOrDefault(item => item.ShopScx.ShopId.kShop == auftragDatas.FirstOrDefault()?.ShopId);
                    // Uses the order's payment type, or the shop's configured one; without a shop
                    // the fallback id is 0.
                    CYLATRO.Entities.dbo.Table.ZahlungsartEntity zahlungsartById = this._paymentService.GetZahlungsartByIdOrFallback(new CYLATRO.Data.Contracts.Keys.ZahlungsartKey(auftragModel.Auftrag.ZahlungsartKey.kZahlungsart), new CYLATRO.Data.Contracts.Keys.ZahlungsartKey(scxSellerShopDto?.ShopScx.ZahlungsartId ?? 0));
                    CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.IZahlungenActionService zahlungenService = this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.IZahlungenActionService>();
                    CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung.IZahlungBuilder zahlungBuilder = zahlungenService.GetZahlungBuilder();
                    // The refund is a payment with the negative amount, dated now and booked for
                    // the logged-in user on this order.
                    CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen.IVorgangsZahlungModel zahlung = zahlungBuilder.CopyFromCylatroZahlung((CYLATRO.Data.Contracts.TransferObjects.Verkauf.ICylatroZahlungDto) new prireTec.classes.solsaTec.cylatroZahlung()
                    {
                        kZahlungsart = new int?(auftragModel.Auftrag.ZahlungsartKey.kZahlungsart),
                        fBetrag = summeZahlung,
                        cName = zahlungsartById?.Name,
                        cHinweis = scxSellerShopDto == null ? "Erzeugt durch Marktplatzstorno" : "Erzeugt durch Marktplatzstorno (" + scxSellerShopDto.Channel.DisplayName + ")",
                        cExternalTransactionId = string.Empty,
                        nZahlungstyp = prireTec.classes.solsaTec.cylatroZahlungBase.Zahlungstyp.Regulaer,
                        dDatum = new DateTime?(DateTime.Now),
                        kBenutzer = new int?(prireTec.BenutzerManager.Current.kAngemeldeterBenutzer),
                        kBestellung = new int?(auftragModel.Auftrag.AuftragKey.kAuftrag)
                    },
                    null);
                    // The payment is created before the order model is saved, so a later save
                    // failure still leaves the payment in place.
                    zahlungenService.CreateNewZahlungSynchronised(zahlung, auftragModel.Auftrag.AuftragKey, new Decimal?(), false, true, (CYLATRO.Database.IDatabaseConnection) null);
                }
                // Quantity and total changes made by CancelPositions only live on the in-memory
                // model until this save.
                verkaufAuftragService.Save(auftragModel, true);
                return true;
            }
            catch (System.Exception ex)
            {
                // The reason is not reset, so it holds the default or whatever CancelPositions
                // last set.
                this._logger.Error("Storno Positionsmengenreduzierung konnte nicht durchgeführt werden", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Matches each position to a row by position key and cuts its quantity by the requested
        /// amount. Returns false at the first position whose request exceeds the open quantity;
        /// positions changed before that stay changed on the model.
        /// </summary>
        private bool CancelPositions(
          System.Collections.Generic.IList<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag.IAuftragPositionModel> positionen,
          System.Collections.Generic.IList<CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity.AuftragDataEntity> auftragDatas,
          ref string reason,
          ref Decimal summeZahlung)
        {
            foreach (CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag.IAuftragPositionModel position in positionen)
            {
                CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag.IAuftragPositionModel cancelPosition = position;
                CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity.AuftragDataEntity auftragData = auftragDatas.FirstOrDefault(element => element.AuftragPositionId == cancelPosition.AuftragPositionKey.kAuftragPosition);
                if (auftragData != null)
                {
                    auftragData.IsProcessed = auftragData.CancellationRequested;
                    if (auftragData.RequestedCancellationQuantity > 0.0M)
                    {
                        // Based on the row's open quantity, not the position's Menge; e.g. open 5
                        // with 2 requested leaves 3.
                        Decimal neueMenge = auftragData.AnzahlOffen - auftragData.RequestedCancellationQuantity;
                        if (neueMenge < 0.0M)
                        {
                            reason = "Das Storno wurde abgelehnt. Die zu stornierende Menge ist in mindestens einer Position höher als die noch offene Menge des Auftrags.";
                            return false;
                        }
                        // Child quantities of a bill-of-materials parent follow the parent's new
                        // quantity.
                        if (cancelPosition.IsStuecklistenVater)
                        {
                            // Children are taken only from the positions passed to this call.
                            List<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag.IAuftragPositionModel> kinder = positionen.Where(item => item.Stuecklistenvater == cancelPosition.AuftragPositionKey && item.IsStuecklistenkind).ToList();
                            // A fully cancelled parent sets every child to 0.
                            if (neueMenge == 0.0M)
                            {
                                foreach (CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag.IAuftragPositionModel auftragPositionModel in kinder)
                                    auftragPositionModel.Menge = neueMenge;
                            }
                            else
                            {
                                // Otherwise each child gets the new parent quantity times its
                                // count per parent; e.g. parent 3 with count 2 gives 6. Children
                                // missing from the bill of materials keep their quantity.
                                System.Collections.Generic.IList<ScxStuecklisteEntity> stuecklisteList = new AuftragDataRepository(this._logger, this.Context.Connection).FindStuecklisteByVaterArtikel(cancelPosition.ArtikelKey.kArtikel);
                                foreach (CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag.IAuftragPositionModel kind in kinder)
                                {
                                    ScxStuecklisteEntity stuecklisteEntity = stuecklisteList.FirstOrDefault(item => item.ArtikelId == kind.ArtikelKey.kArtikel);
                                    if (stuecklisteEntity != null)
                                    {
                                        Decimal kindMenge = neueMenge * stuecklisteEntity.Anzahl;
                                        kind.Menge = kindMenge;
                                    }
                                }
                            }
                        }
                        // This is the per-unit price times the quantity left. For example, a
                        // total of 30 over a quantity of 3 with 1 requested leaves 20. It becomes 0
                        // when nothing stays open, which also avoids using the old quantity as a
                        // divisor.
                        Decimal vkNettoGesamt = neueMenge == 0.0M ? 0.0M : cancelPosition.VkNettoGesamt / cancelPosition.Menge * neueMenge;
                        Decimal vkBruttoGesamt = neueMenge == 0.0M ? 0.0M : cancelPosition.VkBruttoGesamt / cancelPosition.Menge * neueMenge;
                        // Only rows with ItemPaymentStatus 2 add to the refund, by the gross
                        // amount removed; e.g. gross 30 cut to 20 subtracts 10.
                        if (auftragData.ItemPaymentStatus == 2)
                            summeZahlung -= cancelPosition.VkBruttoGesamt - vkBruttoGesamt;
                        // Menge is written only after both totals were computed, because they
                        // divide by the old quantity.
                        cancelPosition.Menge = neueMenge;
                        cancelPosition.VkNettoGesamt = vkNettoGesamt;
                        cancelPosition.VkBruttoGesamt = vkBruttoGesamt;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds one table row per model with the given type stored as a byte. Reason comes from
        /// the event, where ProcessOrderCancellationRequest wrote its denial text; AuftragId is
        /// null for orders not found.
        /// </summary>
        protected System.Collections.Generic.List<CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities.ScxOrderCancellationEvent> GetOrderCancellationEventEntities(
          System.Collections.Generic.IEnumerable<CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Order.ScxOrderCancellationRequestEventModel> data,
          CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums.ScxOrderCancellationEventType type)
        {
            return data.Select<CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Order.ScxOrderCancellationRequestEventModel, CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities.ScxOrderCancellationEvent>((System.Func<CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Order.ScxOrderCancellationRequestEventModel, CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities.ScxOrderCancellationEvent>) (item => new CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities.ScxOrderCancellationEvent()
            {
                Channel = item.OrderCancellationRequestEvent.Channel,
                SellerId = item.OrderCancellationRequestEvent.SellerId,
                OrderCancellationRequestId = item.OrderCancellationRequestEvent.OrderCancellationRequestId,
                Type = (byte) type,
                Reason = item.OrderCancellationRequestEvent.Reason,
                AuftragId = item.AuftragId
            })).ToList<CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities.ScxOrderCancellationEvent>();
        }

        /// <summary>
        /// New lists replace the old ones instead of clearing them, so references taken earlier
        /// keep their contents.
        /// </summary>
        protected void ResetLists()
        {
            this.Accepted = new System.Collections.Generic.List<CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Order.ScxOrderCancellationRequestEventModel>();
            this.Denied = new System.Collections.Generic.List<CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Order.ScxOrderCancellationRequestEventModel>();
        }
    }
}
