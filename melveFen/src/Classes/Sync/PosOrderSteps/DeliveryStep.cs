/*
 * Delivers a POS order's Wawi order, or, when the POS settings forbid delivery, deactivates its
 * vouchers. Run first copies Wawi article ids onto the POS items and deletes the order's picklist
 * positions. It then aborts if any position is blocked or warned. Otherwise it delivers through a
 * delivery context limited to the POS shop's outbound warehouses, booking each position and any
 * stock shortfall before committing. When delivery is forbidden and the order has no digital
 * voucher, vouchers are deactivated through the voucher cloud service instead. Every failure is
 * routed through HandleExceptionAndThrow with the order's key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Pos;
using CYLATRO.Framework.Core.Tools.Logging;
using System.Diagnostics;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Repositories;
using CYLATRO.Data.Contracts.Keys;
using melveFen.Classes.Sync;
using melveFen.Classes.Sync.Pos;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.Sync.Core.Logging;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Infrastructure.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;

namespace melveFen.Classes.Sync.PosOrderSteps;

/// <summary>
/// Wrapper für die Auslieferung.
/// </summary>
public class DeliveryStep : PosStepBase
{
    private readonly PosLogger _logger;
    private readonly PosDeliveryRepository _deliveryRepository;
    /// <summary>
    /// Set to true and never reassigned in this class, so Run always maps the items and deletes the
    /// picklist positions.
    /// </summary>
    private readonly bool _posQueueOrderCreation = true;

    public DeliveryStep(IDatabaseConnection connection, QueueEntity queueEntity, PosLogger logger) :
        base(connection, queueEntity)
    {
        _logger = logger;
        Sort = PosStepType.Delivery;
        _deliveryRepository = new PosDeliveryRepository(connection);
    }

    /// <summary>
    /// The step as the POS order creation and update run it, outside the queue: the POS shop's step on an entry of its own
    /// (a failure queues the order with a new entry of the shop). The delivery takes its warehouses from the POS shop, so the
    /// sub-shop (or, for the stock correction update, the warehouse) that these callers hand in is not read.
    /// </summary>
    public DeliveryStep(IDatabaseConnection connection, PosLogger logger, int shopId, int shopSubShopId) :
        this(connection, new QueueEntity { ShopId = shopId }, logger)
    {
    }

    /// <inheritdoc/>
    public override void Run(cylatroAuftrag auftrag, OrderEntity orderEntity)
    {
        try
        {
            if (_posQueueOrderCreation)
            {
                // Must run before the voucher branch, because TryConvertToVoucherPosition matches
                // POS items by the ProductId written here.
                MapOrderItems(auftrag, orderEntity);
                _deliveryRepository.DeletePicklistePos(auftrag.kBestellung);
            }

            // Any returned position means the order cannot be delivered, so the whole step fails
            // here before anything is booked.
            var deliveryInfos = _deliveryRepository.GetUnavailableDeliveryInfo(auftrag.kBestellung);
            if (deliveryInfos.Count > 0)
            {
                // Each entry already ends with a comma and a line break, and the join adds ", ",
                // so two positions read "...,\n, Position #...".
                string positionsInfo = string.Join(", ", deliveryInfos.Select(item =>
                    $"Position #{item.BestellposId} - Sperrungstatus: {item.SperrungStatus} - Warnungstatus: {item.WarnungStatus},{Environment.NewLine}"));
                throw new Exception($"Der Wawi-Auftrag {auftrag.cAuftragsNr} mit Bonnummer {orderEntity.ExternalOrderNumber} konnte nicht ausgeliefert werden: {Environment.NewLine}{positionsInfo}");
            }
            // A null Settings or a null Deliver setting counts as delivery allowed.
            bool allowDelivery = orderEntity.Settings?.Deliver ?? true; //Sonderfunktion: SettingKey.Deliver
            // True only when delivery is forbidden and at least one position is a digital voucher;
            // the digital vouchers are then delivered alone.
            bool voucherDelivery = !allowDelivery && auftrag.Positionen.Any(item => item.IstGutscheinDigital); //Sonderfunktion: Gutschein auch bei DeliveryDisallowed ausliefern

            // Covers full delivery and voucher-only delivery; the else branch handles forbidden
            // delivery with no digital voucher.
            if (allowDelivery || voucherDelivery)
            {
                var posBookPositionService = new PosBookPositionService(ShopId, Connection, _logger);
                // The stock service is built on the booking service, so both work on the same shop
                // and connection.
                var posStockPositionService = new PosStockPositionService(ShopId, posBookPositionService, Connection, _logger);

                //Warenlagerplätze der Kasse holen
                var warenlagerplätzePos = new PosWarehouseService(Connection, ShopId, _logger).FindeWarenlagerFürAusgang();
                //Verfügbare Warenlager ermitteln
                var warenlagerWawi = AuslieferungWarenlagerFactory.Instance.GetAllWithWMS()
                    .Where(item => warenlagerplätzePos.Select(platz => platz.WarenlagerId).Contains(item.Id.WarenlagerId))
                    .ToList();

                _logger.DebugStartStopwatch("Starte Auslieferung");

                // The context holds just this one order, over the Wawi warehouses that also appear
                // among the POS shop's outbound places.
                using (var auslieferung = AuslieferungAusliefernContext.CreateForAufträge(
                           warenlagerWawi, [auftrag.kBestellung],
                           AuslieferungContextSerializationContext.AuftragLieferbar))
                {
                    auslieferung.Optionen.VersandSetzen = true;
                    auslieferung.LadeBestände();
                    auslieferung.UseVoucherService = false;
                    if (voucherDelivery)
                    {
                        //Hier werden Teillieferungen erlaubt. Es werden nur die digitalen Gutscheine ausgeliefert.
                        auslieferung.TeillieferungOptionen.Teillieferungsmodus = AuslieferungTeillieferungsModus.Erlauben;
                    }

                    // Only one order key is passed in, so there is at most one entry; none is only
                    // logged.
                    var auslieferungAuftrag = auslieferung.Aufträge.FirstOrDefault();
                    if (auslieferungAuftrag != null)
                    {
                        // Each booking overwrites this, so FehlbestandEinbuchen gets the id from
                        // the last booked position, or 0 if none was booked.
                        var kassenbuchungId = 0;
                        var auslieferungssätze = voucherDelivery
                            ? auslieferungAuftrag.Positionen.Where(item => item.IstGutscheinDigital).ToList()
                            : auslieferungAuftrag.Positionen.ToList();
                        // Oversellable digital vouchers get stock booked up front, so their
                        // delivery is not held back by missing stock.
                        var aktualisierungsSätze = auslieferungssätze.Where(item => item.IstUeberverkaufMoeglich && item.IstGutscheinDigital).ToList();
                        if (aktualisierungsSätze.Any())
                        {
                            // Open quantities are summed per article, e.g. two positions of
                            // article 7 with 1 and 2 open give one booking of 3.
                            var gruppierteGesamtmengen = aktualisierungsSätze.GroupBy(item => item.ArtikelId);
                            foreach (var posten in gruppierteGesamtmengen)
                            {
                                posStockPositionService.BucheBestandFürÜberverkaufbareGutscheine(posten.Key, posten.Sum(element => element.MengeOffen), warenlagerplätzePos);
                            }
                        }

                        foreach (var position in auslieferungssätze)
                        {
                            // Positions without an article id cannot be booked against stock and
                            // take the reservation path below.
                            if (position.ArtikelId > 0)
                            {
                                posBookPositionService.BookPosition(orderEntity, position, auslieferung, warenlagerplätzePos, out kassenbuchungId);
                                if (voucherDelivery)
                                {
                                    // In voucher-only mode every non-voucher position is
                                    // re-reserved at quantity zero after each booked voucher, so
                                    // only the vouchers remain to be delivered.
                                    var defaultPositionList = auslieferungAuftrag.Positionen
                                        .Where(item => !item.IstGutscheinDigital)
                                        .Select(item => new AuslieferungPositionMengePair(item, decimal.Zero))
                                        .ToList();
                                    auslieferung.NeuReservieren(defaultPositionList, warenlagerWawi);
                                }
                            }
                            else
                            {
                                //Positionen ohne ArtikelId werden direkt auf den ersten Warenlagerplatz reserviert.
                                var warenlagerDetails = new List<AuslieferungWarenlagerDetail>
                                {
                                    AuslieferungWarenlagerDetail.CreateForWarenlager(warenlagerplätzePos.FirstOrDefault()?.WarenlagerId ?? 0, position.MengeOffen),
                                };
                                // The full open quantity is reserved on the first POS warehouse,
                                // or on warehouse id 0 if the POS has none.
                                var position2 = new AuslieferungPositionMengePair(position, position.MengeOffen);
                                auslieferung.NeuReservieren([position2], warenlagerDetails);
                            }
                        }

                        // Shortfalls are booked only for paid orders or payment types that allow
                        // delivery before payment, and must precede Commit to be part of it.
                        if (auftrag.IstBezahlt || auftrag.Zahlungsart.IstAuslieferungVorZahlungMoeglich)
                        {
                            posStockPositionService.FehlbestandEinbuchen(auslieferung, orderEntity, warenlagerplätzePos, kassenbuchungId, GetTranslationTable(auftrag), voucherDelivery);
                        }
                        auslieferung.Commit();

                        // Skipped in voucher-only mode, so a partial voucher delivery keeps its
                        // own shipping date.
                        if (allowDelivery)
                        {
                            //Versanddatum auf das Verkaufsdatum setzen, wenn der Verkauf vor dem heutigen Tag lag
                            if (orderEntity.CreationDate.Date < DateTime.Now.Date)
                            {
                                // E.g. a sale created yesterday and delivered today gets
                                // yesterday's creation timestamp as its shipping date.
                                _deliveryRepository.SetVersanddatum(auftrag.kAuftrag, orderEntity.CreationDate);
                            }
                        }
                    }
                    else
                    {
                        _logger.Debug("Keine ausgelieferten Aufträge");
                    }
                }

                _logger.DebugEndStopwatch("Ende Auslieferung");
            }
            else
            {
                _logger.DebugStartStopwatch("Automatische Auslieferung kassenseitig unterbunden");
                // Both physical and digital vouchers are collected here, unlike the digital-only
                // check that chooses voucher delivery.
                var gutscheinPositionen = auftrag.Positionen.Where(item => item.IstGutschein || item.IstGutscheinDigital).ToList();
                if (gutscheinPositionen.Any())
                {
                    var voucherPositions = new List<IVoucherPosition>();
                    var versandVoucherCloudService = new VersandVoucherCloudService();
                    // POS items without delivery details or without a matching voucher position
                    // are skipped.
                    foreach (CustomerOrderItem customerOrderItem in orderEntity.OrderItems)
                    {
                        if (TryConvertToVoucherPosition(versandVoucherCloudService, customerOrderItem, gutscheinPositionen, out var voucherPosition))
                            voucherPositions.Add(voucherPosition!);
                    }

                    // Called even when no POS item could be converted, in which case the list is
                    // empty.
                    versandVoucherCloudService.GutscheineDeaktivieren(voucherPositions);
                }
            }
        }
        catch (Exception ex)
        {
            // Every exception above, including the unavailable-delivery one, ends here.
            HandleExceptionAndThrow(ex, orderEntity, auftrag.kBestellung);
        }
    }

    /// <summary>
    /// Ordnet den Positionen der Kasse die ArtikelIds der passenden Auftragspositionen zu.
    /// </summary>
    private void MapOrderItems(cylatroAuftrag auftrag, OrderEntity orderEntity)
    {
        // Wawi positions already matched are excluded, so two POS items with the same SKU and
        // quantity map to two different positions.
        var mappedPositionKeys = new List<int>();
        foreach (var orderItem in orderEntity.OrderItems)
        {
            // SKU comparison ignores case, while quantity must match exactly; the first unused
            // position in list order wins.
            var position = auftrag.Positionen.Where(item => !mappedPositionKeys.Contains(item.kBestellPos))
                .FirstOrDefault(item =>
                    item.cArtNr.Equals(orderItem.Sku, StringComparison.InvariantCultureIgnoreCase) &&
                    item.Menge == orderItem.Quantity);
            // A match without an article id is not marked as used and leaves the POS item's
            // ProductId unchanged.
            if (position is { kArtikel: not null })
            {
                orderItem.ProductId = position.kArtikel.Value;
                mappedPositionKeys.Add(position.kBestellPos);
            }
        }
    }

    /// <summary>
    /// Builds, for FehlbestandEinbuchen, a map from Wawi positions to items carrying only the POS
    /// position id from the mapping table.
    /// </summary>
    private IReadOnlyDictionary<cylatroAuftragposition, melveFen.Classes.Auftragsimport.Models.CustomerOrderItem> GetTranslationTable(cylatroAuftrag auftrag)
    {
        var result = new Dictionary<cylatroAuftragposition, melveFen.Classes.Auftragsimport.Models.CustomerOrderItem>();
        using(var connection = Connection.BeginBatch())
        {
            var query = "SELECT tAuftragPositionMapping.*\r\n" +
                        "FROM Pos.tAuftragPositionMapping\r\n" +
                        "JOIN Verkauf.tAuftragPosition ON tAuftragPositionMapping.kAuftragPosition = tAuftragPosition.kAuftragPosition\r\n" +
                        "WHERE tAuftragPosition.kAuftrag = @AuftragId";

            // The order is filtered by kBestellung, the same key used for the order everywhere
            // else in this step.
            foreach (var pos in connection.Query<PosAuftragPositionMappingEntity>(query, new { AuftragId = auftrag.kBestellung }))
            {
                // Mapping rows whose position is not in the loaded order are dropped; two rows for
                // one position would make Add throw.
                var key = auftrag.Positionen.FirstOrDefault(item => item.kBestellPos == pos.AuftragPositionId);
                if (key != null)
                {
                    result.Add(key, new melveFen.Classes.Auftragsimport.Models.CustomerOrderItem
                    {
                        ExternalId = pos.PosAuftragPositionId
                    });
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Returns false with a null position when the item has no delivery details or no voucher
    /// position with the same article id and quantity.
    /// </summary>
    private bool TryConvertToVoucherPosition(VersandVoucherCloudService versandVoucherCloudService, CustomerOrderItem customerOrderItem, IList<cylatroAuftragposition> gutscheinPositionen, out IVoucherPosition? voucherPosition)
    {
        voucherPosition = null;
        if (customerOrderItem.DeliveryDetails == null || customerOrderItem.DeliveryDetails.IsEmpty())
        {
            return false;
        }

        // Matches on fAnzahl and does not mark positions as used, so identical POS items resolve
        // to the same voucher position.
        var gutscheinPosition = gutscheinPositionen.FirstOrDefault(item =>
            item.kArtikel == customerOrderItem.ProductId &&
            item.fAnzahl == customerOrderItem.Quantity);
        if (gutscheinPosition == null)
        {
            return false;
        }
        // One serial per delivery detail; their count is passed as the quantity to deactivate.
        var serials = customerOrderItem.DeliveryDetails.Select(seriennummer => seriennummer.SerialNumber).ToList();
        voucherPosition = versandVoucherCloudService.CreateVoucherPosition(new VerkaufAuftragPositionKey(gutscheinPosition?.kBestellPos ?? customerOrderItem.OrderPositionId), serials.Count, serials);
        return true;
    }
}
