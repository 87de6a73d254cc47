/*
 * Books stock receipts for the order sync in two situations: returned order items are booked back
 * into a returns location, and shortfalls found while delivering an imported order are booked in
 * before the position is booked again. WareneingängeBuchen walks the returned items and expands
 * bill-of-materials items into their stock components. It splits quantities by lot number and/or
 * best-before date from each item's delivery details and books any uncovered rest with "OHNE" or
 * today's date. FehlbestandEinbuchen matches each delivery position to its order item and derives
 * the missing quantity per lot or date. It then loops up to three times, booking receipts into the
 * first given location, calling SyncBookPositionService.BookPosition and recomputing the
 * shortfall. Every receipt goes through BucheÜberverkaufEinbuchung, and the Increase… helpers
 * write to both the order item's delivery details and the lists booked in the next loop pass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO;
using CYLATRO.Everest;
using prireTec.classes.solsaTec;
using lanvaFen.Logging;
using melveFen.Classes.Versand.Auslieferung.Auftrag;
using melveFen.Classes.Versand.Auslieferung;
using prireTec;
using prireTec.classes;
using CYLATRO.Database;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Repositories;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.Sync.Core.Logging.Entries;
using CYLATRO.Wawi.Sync.Core.Logging.Proxies;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Entities;
using Buchungsart = prireTec.classes.solsaTec.cylatroBuchungsartBase.Buchungsart;
using ImportCustomerOrderItem = melveFen.Classes.Auftragsimport.Models.CustomerOrderItem;

namespace melveFen.Classes.Sync
{
    /// <summary>
    /// Provides methods for stock position changes for the order sync.
    /// </summary>
    class SyncStockPositionService
    {
        #region Variables and constants

        /// <summary>
        /// The shop id.
        /// </summary>
        private readonly int _shopId;

        /// <summary>
        /// The sync book position service
        /// </summary>
        private readonly SyncBookPositionService _syncBookPositionService;

        /// <summary>
        /// The database table control
        /// </summary>
        private IDbConnection _databaseTableControl;

        /// <summary>
        /// The logger
        /// </summary>
        private readonly PosLogger _logger;

        /// <summary>
        /// The ProductVoucher repository.
        /// </summary>
        private readonly PosProductVoucherRepository _posProductVoucherRepository;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SyncStockPositionService"/> class.
        /// </summary>
        /// <param name="shopId">The shop id.</param>
        /// <param name="bookPositionService">The book position service.</param>
        /// <param name="connection">The database table control.</param>
        /// <param name="logger">The logger.</param>
        public SyncStockPositionService(int shopId, SyncBookPositionService bookPositionService, IDbConnection connection, PosLogger logger)
        {
            // Used to find the returns location in WareneingängeBuchen.
            _shopId = shopId;
            // Supplies CleanupProcessedItems and BookPosition, which FehlbestandEinbuchen calls
            // after each shortfall booking pass.
            _syncBookPositionService = bookPositionService;
            // Only BucheBestandFürÜberverkaufbareGutscheine writes through this connection. The
            // returns-location lookup in WareneingängeBuchen takes its connection from
            // DbConnectionManager.Current instead.
            _databaseTableControl = connection;
            // The service logs through a proxy created from the given logger. The next line sets
            // this proxy's Modul to this class's type.
            _logger = logger.CreateProxy();
            _logger.Modul = GetType();
            // Built on the same connection. It is read only by
            // BucheSeriennummernartikelRückbuchung to decide whether an article is a voucher whose
            // serial numbers are untracked.
            _posProductVoucherRepository = new PosProductVoucherRepository(connection);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Buchen des Wareneingangs
        /// </summary>
        /// <param name="orderEntityOrderItems">The order entity order items.</param>
        /// <param name="auftragsnummer">The auftragsnummer.</param>
        public void WareneingängeBuchen(List<CustomerOrderItem> orderEntityOrderItems, string auftragsnummer)
        {
            // Paired with DebugEndStopwatch at the end of the method. Both run even when the order
            // contains no returned items.
            _logger.DebugStartStopwatch("drtghfzghfz6");

            // Only items with IsReturn greater than zero are booked. If there are none, the method
            // just starts and stops the stopwatch.
            if (orderEntityOrderItems.Any(item => item.IsReturn > 0))
            {
                // Built once from the order number and attached to every receipt booked for this
                // order.
                var comment = "Auftragsretoure " + auftragsnummer + " - Einlagerung";
                // One returns location is looked up per call. Every return receipt of the order,
                // including bill-of-materials components, goes to this same location.
                var warehouseLocation = new PosWarehouseService(DbConnectionManager.Current.GetDbConnection(), _shopId, _logger).FindeWarenlagerFürRetoure();
                _logger.Debug($"Wareneingang wird gebucht. Warehouse Location Id: {warehouseLocation.WarenlagerPlatzId}");

                foreach (var orderEntityOrderItem in orderEntityOrderItems.Where(item => item.IsReturn > 0))
                {
                    // The first record matching the item's Sku is used. If several records share
                    // the Sku, the others are ignored.
                    var artikel = jallaZaList.FindByArtNr(orderEntityOrderItem.Sku).FirstOrDefault();
                    // Booking needs a found record and a positive quantity. The else-if chain
                    // below logs a missing record first and otherwise a quantity below one.
                    // Example: quantity 0 gets the quantity warning, while 0.5 passes this check
                    // and is booked.
                    if (artikel != null && orderEntityOrderItem.Quantity > 0)
                    {
                        _logger.Debug($"{artikel.cArtNr} für {orderEntityOrderItem.Quantity} wird gebucht");
                        // For a bill-of-materials item the item itself is never booked. Only its
                        // components are, and the continue after the component loop skips the
                        // article branches below.
                        if (artikel.IstStückliste)
                        {
                            _logger.Debug(artikel.cArtNr + " ist eine Stückliste. Lagerbestand der Komponenten im Stückliste wird gebucht");
                            // Components with zero or negative count, and components that are not
                            // stock items, are skipped entirely.
                            foreach (var komponente in cylatroStuecklisteList.FindByStueckliste(artikel.kStueckliste).Where(k => k.fAnzahl > 0 && k.Artikel.IstLagerartikel))
                            {
                                // Details are collected from this order item only, filtered to
                                // this component.
                                var deliveryDetails = new[] { orderEntityOrderItem }.Where(item => item.DeliveryDetails != null).SelectMany(item => item.DeliveryDetails.Where(option => option.ProductId == komponente.kArtikel));
                                // The logged amount is item quantity times component count, e.g. 2
                                // returned sets with 3 pieces each give 6.
                                _logger.Debug($"{komponente.Artikel.cArtNr} für {(double)orderEntityOrderItem.Quantity * komponente.fAnzahl} wird gebucht");
                                // For components tracked by lot or best-before date, only the
                                // quantities listed in matching delivery details are booked. The
                                // quantity × count product is booked only in the plain else
                                // branch.
                                if (komponente.Artikel.IstMHDArtikel && komponente.Artikel.IstChargenArtikel)
                                {
                                    foreach (OrderItemDeliveryDetails deliveryDetailItem in deliveryDetails.Where(item => item.IsLotItemAndBestBeforeItem))
                                    {
                                        // A missing best-before date is replaced by today's short
                                        // date string, and a missing lot number by "OHNE".
                                        // Math.Abs books a negative detail quantity as positive.
                                        BucheÜberverkaufEinbuchung(komponente.kArtikel, Math.Abs(deliveryDetailItem.Quantity), warehouseLocation, deliveryDetailItem.BestBeforeDate?.ToShortDateString() ?? DateTime.Now.ToShortDateString(), deliveryDetailItem.LotNumber ?? "OHNE", comment, Buchungsart.Retoure);
                                    }
                                }
                                else if (komponente.Artikel.IstChargenArtikel)
                                {
                                    foreach (OrderItemDeliveryDetails deliveryDetailItem in deliveryDetails.Where(item => item.IsLotItem))
                                    {
                                        // Here the detail's lot number is passed without the
                                        // "OHNE" fallback used in the other lot branches.
                                        BucheÜberverkaufEinbuchung(komponente.kArtikel, Math.Abs(deliveryDetailItem.Quantity), warehouseLocation, null, deliveryDetailItem.LotNumber, comment, Buchungsart.Retoure);
                                    }
                                }
                                else if (komponente.Artikel.IstMHDArtikel)
                                {
                                    foreach (OrderItemDeliveryDetails deliveryDetailItem in deliveryDetails.Where(item => item.IsBestBeforeItem))
                                    {
                                        // Only the date is passed here; the lot argument is null.
                                        BucheÜberverkaufEinbuchung(komponente.kArtikel, Math.Abs(deliveryDetailItem.Quantity), warehouseLocation, deliveryDetailItem.BestBeforeDate?.ToShortDateString() ?? DateTime.Now.ToShortDateString(), null, comment, Buchungsart.Retoure);
                                    }
                                }
                                else
                                {
                                    // Plain components book item quantity × count, e.g. 2 sets ×
                                    // 1.5 per set = 3, converted from the component's double count
                                    // to decimal.
                                    BucheÜberverkaufEinbuchung(komponente.kArtikel, orderEntityOrderItem.Quantity * (decimal)komponente.fAnzahl, warehouseLocation, null, null, comment, Buchungsart.Retoure);
                                }
                            }
                            // Moves straight to the next returned item, so none of the
                            // article-level bookings below run for this item.
                            continue;
                        }
                        // Only non-parent articles are booked. A variation parent only produces
                        // the debug message in the else branch.
                        if (!artikel.IstVariationsKombiVater)
                        {   
                            // Non-stock articles fall through without any booking or log entry.
                            if (artikel.IstLagerartikel)
                            {
                                // Serial-number articles get serial records written here, and they
                                // also run through the lot/date/plain receipt branches below,
                                // because those are a separate if rather than an else.
                                if (artikel.IstSeriennummernartikel)
                                {
                                    BucheSeriennummernartikelRückbuchung(artikel, orderEntityOrderItem, warehouseLocation.WarenlagerPlatzId);
                                }
                                if (artikel.IstMHDArtikel && artikel.IstChargenArtikel)
                                {
                                    // Sums the quantities booked from delivery details, so that
                                    // only the part of the item quantity they do not cover is
                                    // booked afterwards.
                                    decimal wareneingaengeQuantity = 0;
                                    _logger.Debug(artikel.cArtNr + " ist Artikel mit mehreren Wareneingängen");
                                    if (orderEntityOrderItem.DeliveryDetails != null)
                                    {
                                        foreach (var deliveryDetailItem in orderEntityOrderItem.DeliveryDetails.Where(item => item.IsLotItemAndBestBeforeItem))
                                        {
                                            // The absolute value is both summed and booked, so the
                                            // rest computed below compares like with like.
                                            wareneingaengeQuantity += Math.Abs(deliveryDetailItem.Quantity);
                                            
                                            _logger.Debug($"{artikel.cArtNr} für {(double)Math.Abs(deliveryDetailItem.Quantity)} wird gebucht");
                                            BucheÜberverkaufEinbuchung(artikel.kArtikel, Math.Abs(deliveryDetailItem.Quantity), warehouseLocation, deliveryDetailItem.BestBeforeDate?.ToShortDateString() ?? DateTime.Now.ToShortDateString(), deliveryDetailItem.LotNumber ?? "OHNE", comment, Buchungsart.Retoure);
                                        }
                                    }
                                    // Worked example: quantity 5 and details of 2 and 1 book 3
                                    // from details, then book the remaining 2 with today's date
                                    // and lot "OHNE". If the details already reach or exceed the
                                    // quantity, no rest is booked.
                                    if (wareneingaengeQuantity < orderEntityOrderItem.Quantity)
                                    {
                                        _logger.Debug($"{artikel.cArtNr} für {(double)orderEntityOrderItem.Quantity} wird gebucht");
                                        BucheÜberverkaufEinbuchung(artikel.kArtikel, orderEntityOrderItem.Quantity - wareneingaengeQuantity, warehouseLocation, DateTime.Now.ToShortDateString(), "OHNE", comment, Buchungsart.Retoure);
                                    }
                                }
                                else if (artikel.IstMHDArtikel)
                                {
                                    // Same split as above, but only details flagged
                                    // IsBestBeforeItem count and no lot number is passed.
                                    decimal wareneingaengeQuantity = 0;
                                    _logger.Debug(artikel.cArtNr + " ist Artikel mit mehreren Wareneingängen");
                                    if (orderEntityOrderItem.DeliveryDetails != null)
                                    {
                                        foreach (var deliveryDetailItem in orderEntityOrderItem.DeliveryDetails.Where(item => item.IsBestBeforeItem))
                                        {
                                            wareneingaengeQuantity += Math.Abs(deliveryDetailItem.Quantity);

                                            _logger.Debug($"{artikel.cArtNr} für {(double)Math.Abs(deliveryDetailItem.Quantity)} wird gebucht");
                                            BucheÜberverkaufEinbuchung(artikel.kArtikel, Math.Abs(deliveryDetailItem.Quantity), warehouseLocation, deliveryDetailItem.BestBeforeDate?.ToShortDateString() ?? DateTime.Now.ToShortDateString(), null, comment, Buchungsart.Retoure);
                                        }
                                    }
                                    // The uncovered rest is booked with today's date and no lot.
                                    // Example: quantity 4 and one detail of 4 book nothing extra.
                                    if (wareneingaengeQuantity < orderEntityOrderItem.Quantity)
                                    {
                                        _logger.Debug($"{artikel.cArtNr} für {(double)orderEntityOrderItem.Quantity} wird gebucht");
                                        BucheÜberverkaufEinbuchung(artikel.kArtikel, orderEntityOrderItem.Quantity - wareneingaengeQuantity, warehouseLocation, DateTime.Now.ToShortDateString(), null, comment, Buchungsart.Retoure);
                                    }
                                }
                                else if (artikel.IstChargenArtikel)
                                {
                                    // Same split for lot-only articles; only details flagged
                                    // IsLotItem count.
                                    decimal wareneingaengeQuantity = 0;
                                    _logger.Debug(artikel.cArtNr + " ist Artikel mit mehreren Wareneingängen");
                                    if (orderEntityOrderItem.DeliveryDetails != null)
                                    {
                                        foreach (var deliveryDetailItem in orderEntityOrderItem.DeliveryDetails.Where(item => item.IsLotItem))
                                        {
                                            wareneingaengeQuantity += Math.Abs(deliveryDetailItem.Quantity);
                                            
                                            _logger.Debug($"{artikel.cArtNr} für {(double)Math.Abs(deliveryDetailItem.Quantity)} wird gebucht");
                                            BucheÜberverkaufEinbuchung(artikel.kArtikel, Math.Abs(deliveryDetailItem.Quantity), warehouseLocation, null, deliveryDetailItem.LotNumber ?? "OHNE", comment, Buchungsart.Retoure);
                                        }
                                    }
                                    // The uncovered rest is booked under lot "OHNE" without a
                                    // date.
                                    if (wareneingaengeQuantity < orderEntityOrderItem.Quantity)
                                    {
                                        _logger.Debug($"{artikel.cArtNr} für {(double)orderEntityOrderItem.Quantity} wird gebucht");
                                        BucheÜberverkaufEinbuchung(artikel.kArtikel, orderEntityOrderItem.Quantity - wareneingaengeQuantity, warehouseLocation, null, "OHNE", comment, Buchungsart.Retoure);
                                    }
                                }
                                else
                                {
                                    // Articles without lot or date tracking book the full item
                                    // quantity in one receipt.
                                    _logger.Debug($"{artikel.cArtNr} für {(double)orderEntityOrderItem.Quantity} wird gebucht");
                                    BucheÜberverkaufEinbuchung(artikel.kArtikel, orderEntityOrderItem.Quantity, warehouseLocation, null, null, comment, Buchungsart.Retoure);
                                }
                            }
                        }
                        else if (artikel.IstVariationsKombiVater)
                        {
                            // Nothing is booked for a variation parent, because the returned child
                            // article cannot be determined from it.
                            _logger.Debug("Eltern-Varitons-Artikel gefunden. Dieser kann aufgrund von fehlender Eindeutigkeit nicht verarbeitet werden");
                        }
                    }
                    else if (artikel == null)
                    {
                        // A Sku with no matching record is only logged; the remaining items are
                        // still processed.
                        _logger.Warning("Artikel mit ArtikelNr: " + orderEntityOrderItem.Sku + " ist nicht in der quadeDor vorhanden");                        
                    }
                    else if (orderEntityOrderItem.Quantity < 1)
                    {
                        // Reached for found articles whose quantity is zero or negative.
                        _logger.Warning($"{artikel.cArtNr} Gebuchten Menge ist {orderEntityOrderItem.Quantity}");
                    }
                }
            }
            // Ends the measurement started at the top of the method.
            _logger.DebugEndStopwatch("hzfhsh");
        }

        /// <summary>
        /// Rebooks shortfalls of the first order in the delivery context. For each position, the
        /// missing quantity is MengeOffen minus the picked quantity. The position is matched to an
        /// order item, lot/date shortfall lists are derived, and receipts are booked and rebooked
        /// via BookPosition. The order item's DeliveryDetails list is extended as a side effect.
        /// With vouchersOnly set, only digital voucher positions are handled.
        /// </summary>
        public void FehlbestandEinbuchen(AuslieferungAusliefernContext auslieferungContext, OrderEntity orderEntity, IList<PosWarehouse> warenlagerplätze, int anzahlErstellterSeriennummern, IReadOnlyDictionary<cylatroBestellpos, ImportCustomerOrderItem> itemsTranslationTable, bool vouchersOnly = false)
        {
            _logger.Debug("Es ist ein Fehlbestand beim Einstellen des Auftrags aufgetreten. Versuche den Auftrag erneut einzustellen, wobei der Fehlbestand nachgebucht wird");
            // Every receipt booked by this method carries this fixed comment.
            var comment = "Auftragsimport";
            // Only the first order of the context is processed; any further orders are ignored.
            var auslieferungAuftrag = auslieferungContext.Aufträge.FirstOrDefault();
            if (auslieferungAuftrag == null)
            {
                _logger.Debug($"Keine Aufträge in AuslieferungContext vorhanden um Fehlbestand zu buchen");
                return;
            }
            IList<jallaZa> artikel = null;
            // Bill-of-materials parent positions are skipped, because their components appear as
            // positions of their own. With vouchersOnly, only positions flagged
            // IstGutscheinDigital remain; without it, all non-parent positions are processed.
            foreach (var position in auslieferungAuftrag.Positionen.Where(item => !item.IstStücklistenVater && ((vouchersOnly && item.IstGutscheinDigital) || !vouchersOnly)))
            {
                // Worked example: MengeOffen 10 with picklist quantities 4 and 3 gives a shortfall
                // of 3. A fully picked position gives 0.
                var fehlbestand = position.MengeOffen - position.Picklistenpositionen.Sum(item => item.Menge);

                // Records for all distinct article ids of the order are loaded in one query, on
                // the first position that reaches this point, and reused for the rest.
                if (artikel == null)
                {
                    artikel = jallaZaList.FindByArtikel(auslieferungAuftrag.Positionen.Select(item => item.ArtikelId).Distinct());
                }
                // Skips positions whose article record is missing or whose cLagerAktiv is not "Y".
                // The != true comparison also treats a missing record, which yields null, as a
                // skip.
                if (artikel.FirstOrDefault(item => item.kArtikel == position.ArtikelId)?.cLagerAktiv.Equals("Y") != true)
                {
                    continue;
                }
                // Stückliste
                cylatroBestellpos stücklistenvaterPos = null;
                // For a bill-of-materials child, its parent position is loaded so that the
                // matching order item can be found through the parent.
                if (position.IstStücklistenKind)
                {
                    stücklistenvaterPos = new cylatroBestellpos(position.Id).StücklistenvaterPosition;
                }

                // Limits the booking loop below to three passes per position.
                var counter = 0;
                _logger.Debug("Es wurde ein Fehlbestand der Position mit ArtikelNr: " + position.Artikelnummer + " in Höhe von " + fehlbestand + " ermittelt");
                // These three lists are filled by the lot/date branch matching the position and
                // are booked in the first loop pass.
                var lotNumberQuantities = new List<Tuple<string, decimal>>();
                var bestBeforeDateQuantities = new List<Tuple<DateTime, decimal>>();
                var logisticalUnits = new List<OrderItemDeliveryDetails>();

                CustomerOrderItem orderItem;
                // When several order items share this product id, the product id alone is
                // ambiguous. The item is then found through itemsTranslationTable, whose keys
                // carry the position id (kBestellPos) and whose values carry the order item's
                // ExternalId.
                if (orderEntity.OrderItems.Count(item => item.ProductId == position.ArtikelId) > 1)
                {
                    // Ensure that only the correct items are used when thre is more than on item with this product id in the order                    
                    if (stücklistenvaterPos != null
                        && stücklistenvaterPos.tArtikel_kArtikel > 0
                        && position.IstStücklistenKind)
                    {
                        _logger.Debug("Die Position ist eine Stücklistenkomponente " +
                                      "und innerhalb der Stückliste: " + stücklistenvaterPos.Artikelnummer + " wird die Position: " + position.Artikelnummer + " anhand der " +
                                      "externen Bestellposition Id " + position.Artikelnummer + " gesucht");
                        // A component is matched through its parent position's translation entry,
                        // so it resolves to the order item of the parent set rather than to
                        // another item with the same product.
                        var tranlatedOrderItem = itemsTranslationTable.FirstOrDefault(item => item.Key.kBestellPos == stücklistenvaterPos.kBestellPos).Value;
                        orderItem = orderEntity.OrderItems.FirstOrDefault(item => item.ExternalId == tranlatedOrderItem.ExternalId);
                    }
                    else
                    {
                        // Other positions use the translation entry keyed by their own position
                        // id.
                        orderItem = orderEntity.OrderItems.FirstOrDefault(item => item.ExternalId == itemsTranslationTable.FirstOrDefault(element => element.Key.kBestellPos == position.Id).Value.ExternalId);
                    }
                }
                else if (stücklistenvaterPos != null
                         && stücklistenvaterPos.tArtikel_kArtikel > 0
                         && position.IstStücklistenKind)                 
                {
                    _logger.Debug("Die Position ist eine Stücklistenkomponente " +
                                  "und innerhalb der Stückliste: " + stücklistenvaterPos.Artikelnummer + " wird die Position: " + position.Artikelnummer + " gesucht");
                    var tranlatedOrderItem = itemsTranslationTable.FirstOrDefault(item => item.Key.kBestellPos == stücklistenvaterPos.kBestellPos).Value;
                    // If the parent's translated item has ExternalId 0, the code falls back to the
                    // first order item with the parent's product id.
                    orderItem = tranlatedOrderItem.ExternalId != 0
                        ? orderEntity.OrderItems.FirstOrDefault(item => item.ExternalId == tranlatedOrderItem.ExternalId)
                        : orderEntity.OrderItems.FirstOrDefault(item => item.ProductId == stücklistenvaterPos.tArtikel_kArtikel);
                }
                else
                {
                    // Only one item in order -> Use this one
                    orderItem = orderEntity.OrderItems.FirstOrDefault(item => item.ProductId == position.ArtikelId);
                }

                // Without a matched order item no lot or date lists are built. Lot or date
                // positions then reach the loop with nothing to receipt, while plain positions
                // still book the whole shortfall.
                if (orderItem != null)
                {
                    _logger.Debug($"Fehlbestand wird für die Position  mit ArtikelNr: {orderItem.Sku} nachgebucht");

                    // Positions tracked by both lot and best-before date compare the delivery
                    // details against what was actually picked from each receipt.
                    if (position.IstMhdArtikel && position.IstChargenartikel)
                    {
                        // Loads the receipts referenced by the picklist positions, so each picked
                        // quantity can be traced to its lot and date.
                        var wareneingänge = cylatroWarenlagereingangList.FindByWarenlagereingänge(position.Picklistenpositionen.Select(item => item.WarenlagereingangId));
                        // Only details carrying both a lot and a date are compared; the others are
                        // ignored in this branch.
                        var deliveryDetails = orderItem.DeliveryDetails?.Where(item => item.IsLotItemAndBestBeforeItem).ToList();
                        if (deliveryDetails != null && deliveryDetails.Any())
                        {
                            foreach (var deliveryDetailItem in deliveryDetails)
                            {
                                // The picked quantity for one detail is the sum of picklist
                                // quantities whose receipt has the same date (date part only) and
                                // lot. Example: a detail of lot A on a given date with quantity 5,
                                // against 3 picked from such receipts, gives a difference of 2.
                                var comparableQuantity = position.Picklistenpositionen.Where(item => wareneingänge.Where(eingang => eingang.dMHD.Date.Equals(deliveryDetailItem.BestBeforeDate?.Date) && eingang.cChargenNr.Equals(deliveryDetailItem.LotNumber)).Select(eingang => eingang.kWarenLagerEingang).Contains(item.WarenlagereingangId)).Sum(item => item.Menge);
                                var difference = deliveryDetailItem.Quantity - comparableQuantity;
                                if (difference > 0)
                                {
                                    // A positive difference is only queued for booking when the
                                    // detail has a date; undated details are logged but not
                                    // booked.
                                    if (deliveryDetailItem.BestBeforeDate != null)
                                    {
                                        logisticalUnits.Add(
                                            new OrderItemDeliveryDetails
                                            {
                                                ProductId = position.ArtikelId,
                                                BestBeforeDate = deliveryDetailItem.BestBeforeDate,
                                                LotNumber = deliveryDetailItem.LotNumber,
                                                Quantity = difference
                                            });
                                    }
                                }
                                _logger.Debug(String.Format("Für WE-Eingang mit MHD {0} wurde die Fehlbestandsmenge {1} ermittelt", deliveryDetailItem.BestBeforeDate, difference));
                            }

                            // If the details do not add up to the item quantity, the gap
                            // orderItem.Quantity − sum is added as one "OHNE"/today entry.
                            // Example: quantity 8 with details summing to 5 adds 3.
                            var quantity = deliveryDetails.Sum(item => item.Quantity);
                            if (quantity != orderItem.Quantity)
                            {
                                IncreaseLotNumberAndBestBeforeDateWarehousingBookingDetails(logisticalUnits, orderItem, position.ArtikelId, orderItem.Quantity - quantity);
                            }
                        }
                        else
                        {
                            // Without lot/date details, the details are rebuilt from the picked
                            // receipts and grouped by best-before date. The lot of the first
                            // receipt seen for a date is kept for the whole group.
                            var allDeliveryDetails = new List<OrderItemDeliveryDetails>();

                            foreach (var picklistenposition in position.Picklistenpositionen)
                            {
                                var wareneingangFürPickpos = wareneingänge.FirstOrDefault(item => item.kWarenLagerEingang == picklistenposition.WarenlagereingangId);
                                if (wareneingangFürPickpos != null)
                                {
                                    var deliveryDetailEntry =
                                        allDeliveryDetails.FirstOrDefault(item =>
                                                item.BestBeforeDate.Equals(wareneingangFürPickpos.dMHD));
                                    if (deliveryDetailEntry == null)
                                    {
                                        allDeliveryDetails.Add(
                                            new OrderItemDeliveryDetails
                                            {
                                                ProductId = position.ArtikelId,
                                                BestBeforeDate = wareneingangFürPickpos.dMHD,
                                                LotNumber = wareneingangFürPickpos.cChargenNr,
                                                Quantity = picklistenposition.Menge
                                            });
                                    }
                                    else
                                    {
                                        deliveryDetailEntry.Quantity += picklistenposition.Menge;
                                    }
                                }
                            }
                            // Creates the list when the order item has none, so that AddRange and
                            // the helper below can add to it.
                            orderItem.DeliveryDetails ??= new List<OrderItemDeliveryDetails>();
                            orderItem.DeliveryDetails.AddRange(allDeliveryDetails);

                            // The entire shortfall is queued as a single "OHNE"/today unit. The
                            // rebuilt details are only recorded on the order item and are not
                            // booked themselves.
                            IncreaseLotNumberAndBestBeforeDateWarehousingBookingDetails(logisticalUnits, orderItem, position.ArtikelId, fehlbestand);
                        }
                    }
                    else if (position.IstMhdArtikel)
                    {
                        // Splitte für MHD-Artikel - die Mehrmenge den Mindesthaltbarkeitsdaten ab Wareneingang zuordnen und einbuchen
                        var wareneingänge = cylatroWarenlagereingangList.FindByWarenlagereingänge(position.Picklistenpositionen.Select(item => item.WarenlagereingangId));
                        // Only details flagged IsBestBeforeItem are compared in this branch.
                        var deliveryDetails = orderItem.DeliveryDetails?.Where(item => item.IsBestBeforeItem).ToList();
                        if (deliveryDetails != null && deliveryDetails.Any())
                        {
                            foreach (var bestBeforeDate in deliveryDetails)
                            {
                                // Same comparison as above, matched by date part only. Example:
                                // detail quantity 4 with 4 picked from receipts of that date gives
                                // 0, and nothing is queued.
                                var comparableQuantity = position.Picklistenpositionen.Where(item => wareneingänge.Where(eingang => eingang.dMHD.Date.Equals(bestBeforeDate.BestBeforeDate?.Date)).Select(eingang => eingang.kWarenLagerEingang).Contains(item.WarenlagereingangId)).Sum(item => item.Menge);
                                var difference = bestBeforeDate.Quantity - comparableQuantity;
                                if (difference > 0)
                                {
                                    if (bestBeforeDate.BestBeforeDate != null)
                                    {
                                        // Queued as (date, missing quantity) and booked later with
                                        // the date formatted as a short date string.
                                        bestBeforeDateQuantities.Add(new Tuple<DateTime, decimal>(bestBeforeDate.BestBeforeDate.Value, difference));
                                    }
                                }
                                _logger.Debug(String.Format("Für WE-Eingang mit MHD {0} wurde die Fehlbestandsmenge {1} ermittelt", bestBeforeDate.BestBeforeDate, difference));
                            }

                            var quantity = deliveryDetails.Sum(item => item.Quantity);
                            if (quantity != orderItem.Quantity)
                            {
                                // The gap between item quantity and detail sum is queued with
                                // today's date.
                                IncreaseBestBeforeDateWarehousingBookingDetails(orderItem, position.ArtikelId, orderItem.Quantity - quantity, bestBeforeDateQuantities);
                            }
                        }
                        else
                        {
                            // Rebuilds the details from picked receipts, grouped by best-before
                            // date, without a lot number.
                            var allDeliveryDetails = new List<OrderItemDeliveryDetails>();

                            foreach (var picklistenposition in position.Picklistenpositionen)
                            {
                                var wareneingangFürPickpos = wareneingänge.FirstOrDefault(item => item.kWarenLagerEingang == picklistenposition.WarenlagereingangId);
                                if (wareneingangFürPickpos != null)
                                {
                                    var deliveryDetailEntry =
                                        allDeliveryDetails.FirstOrDefault(item =>
                                                item.BestBeforeDate.Equals(wareneingangFürPickpos.dMHD));
                                    if (deliveryDetailEntry == null)
                                    {
                                        allDeliveryDetails.Add(
                                            new OrderItemDeliveryDetails
                                            {
                                                ProductId = position.ArtikelId,
                                                BestBeforeDate = wareneingangFürPickpos.dMHD,
                                                Quantity = picklistenposition.Menge
                                            });
                                    }
                                    else
                                    {
                                        deliveryDetailEntry.Quantity += picklistenposition.Menge;
                                    }
                                }
                            }
                            orderItem.DeliveryDetails ??= new List<OrderItemDeliveryDetails>();
                            orderItem.DeliveryDetails.AddRange(allDeliveryDetails);

                            // The whole shortfall is queued under today's date.
                            IncreaseBestBeforeDateWarehousingBookingDetails(orderItem, position.ArtikelId, fehlbestand, bestBeforeDateQuantities);
                        }
                    }
                    else if (position.IstChargenartikel)
                    {
                        //Splitte für Chargenartikel - die Mehrmenge der Chargennummer ab Wareneingang zuordnen und einbuchen
                        var wareneingänge = cylatroWarenlagereingangList.FindByWarenlagereingänge(position.Picklistenpositionen.Select(item => item.WarenlagereingangId));
                        // Only details flagged IsLotItem are compared in this branch.
                        var deliveryDetails = orderItem.DeliveryDetails?.Where(item => item.IsLotItem).ToList();
                        if (deliveryDetails != null && deliveryDetails.Any())
                        {
                            foreach (var lotNumber in deliveryDetails)
                            {
                                // The picked quantity for a lot is the sum of picklist quantities
                                // whose receipt carries the same lot number; dates are not
                                // considered.
                                var comparableQuantity = position.Picklistenpositionen.Where(item => wareneingänge.Where(eingang => eingang.cChargenNr.Equals(lotNumber.LotNumber)).Select(eingang => eingang.kWarenLagerEingang).Contains(item.WarenlagereingangId)).Sum(item => item.Menge);
                                var difference = lotNumber.Quantity - comparableQuantity;
                                if (difference > 0)
                                {
                                    // Queued as (lot number, missing quantity); there is no date
                                    // check in this branch.
                                    lotNumberQuantities.Add(new Tuple<string, decimal>(lotNumber.LotNumber, difference));
                                }
                                _logger.Debug(String.Format("Für WE-Eingang mit Charge {0} wurde die Fehlbestandsmenge {1} ermittelt", lotNumber.LotNumber, difference));
                            }

                            var quantity = deliveryDetails.Sum(item => item.Quantity);
                            if (quantity != orderItem.Quantity)
                            {
                                // The gap between item quantity and detail sum is queued under lot
                                // "OHNE".
                                IncreaseLotNumberWarehousingBookingDetails(orderItem, position.ArtikelId, orderItem.Quantity - quantity, lotNumberQuantities);
                            }
                        }
                        else
                        {
                            // Rebuilds the details from picked receipts, grouped by lot number.
                            var allDeliveryDetails = new List<OrderItemDeliveryDetails>();

                            foreach (var picklistenposition in position.Picklistenpositionen)
                            {
                                var wareneingangFürPickpos = wareneingänge.FirstOrDefault(item => item.kWarenLagerEingang == picklistenposition.WarenlagereingangId);
                                if (wareneingangFürPickpos != null)
                                {
                                    var deliveryDetailEntry =
                                        allDeliveryDetails.FirstOrDefault(item =>
                                                item.LotNumber.Equals(wareneingangFürPickpos.cChargenNr));
                                    if (deliveryDetailEntry == null)
                                    {
                                        allDeliveryDetails.Add(
                                            new OrderItemDeliveryDetails
                                            {
                                                ProductId = position.ArtikelId,
                                                LotNumber = wareneingangFürPickpos.cChargenNr,
                                                Quantity = picklistenposition.Menge
                                            });
                                    }
                                    else
                                    {
                                        deliveryDetailEntry.Quantity += picklistenposition.Menge;
                                    }
                                }
                            }
                            orderItem.DeliveryDetails ??= new List<OrderItemDeliveryDetails>();
                            orderItem.DeliveryDetails.AddRange(allDeliveryDetails);
                            // The whole shortfall is queued under lot "OHNE".
                            IncreaseLotNumberWarehousingBookingDetails(orderItem, position.ArtikelId, fehlbestand, lotNumberQuantities);
                        }
                    }

                    // A serial-number position with no computed shortfall books the number of
                    // created serial numbers instead. BookPosition overwrites that count through
                    // its out parameter, so later positions see the count from the previous
                    // booking.
                    if (position.IstSeriennummernartikel && fehlbestand == 0)
                    {
                        fehlbestand = anzahlErstellterSeriennummern;
                    }
                }

                // Fehlbestand einbuchen
                while ((fehlbestand > 0) && (counter < 3))
                {
                    if (fehlbestand > 0)
                    {
                        // Clears this position's processed items before BookPosition runs for it
                        // again.
                        _syncBookPositionService.CleanupProcessedItems(position.Id);
                    }
                    _logger.Debug(String.Format("Die Menge des einzubuchenden Fehlbestands {0} - Der Counter beträgt: {1}", fehlbestand, counter));
                    // Only the first given location is used. Without one, the loop ends and the
                    // shortfall stays unbooked.
                    var warenlagerplatz = warenlagerplätze.FirstOrDefault();
                    if (warenlagerplatz == null)
                    {
                        _logger.Debug($"Der Sync Job hat versucht, den Auftrag an das Standardwarenlager einzustellen, es wurde aber kein gefunden");
                        break;
                    }
                    _logger.Debug($"Der Fehlbestand für Position mit der Artikelnummer {position.Artikelnummer} in Menge {(double)fehlbestand} wird an das Standardwarenlager {warenlagerplatz.WarenlagerPlatzId} eingebucht");
                    // Receipts created in this pass, handed to BookPosition so the rebooking can
                    // draw on them.
                    var warehousingBookings = new List<cylatroWarenlagereingang>();

                    // The lot/date lists are filled once before the loop and are emptied after
                    // the first pass, so their quantities are booked only once. Only the plain
                    // branch below uses the current shortfall.
                    if (position.IstChargenartikel && position.IstMhdArtikel)
                    {
                        // Einbuchen einer Zusatzmenge mit MHD und Charge
                        foreach (var logisticalUnit in logisticalUnits)
                        {
                            // These receipts use the default booking type Überverkauf; a missing
                            // date becomes today.
                            warehousingBookings.Add(BucheÜberverkaufEinbuchung(position.ArtikelId, logisticalUnit.Quantity, warenlagerplatz, logisticalUnit.BestBeforeDate?.ToShortDateString() ?? DateTime.Now.ToShortDateString(), logisticalUnit.LotNumber, comment));
                        }
                    }
                    else if (position.IstChargenartikel)
                    {
                        // Each tuple is deconstructed into lot number (key) and missing quantity
                        // (value).
                        foreach (var (key, value) in lotNumberQuantities)
                        {
                            // Einbuchen einer Zusatzmenge mit Chargen
                            warehousingBookings.Add(BucheÜberverkaufEinbuchung(position.ArtikelId, value, warenlagerplatz, null, key, comment));
                        }
                    }
                    else if (position.IstMhdArtikel)
                    {
                        // Each tuple is deconstructed into best-before date (key) and missing
                        // quantity (value).
                        foreach (var (key, value) in bestBeforeDateQuantities)
                        {
                            // Einbuchen einer Zusatzmenge mit MHD
                            warehousingBookings.Add(BucheÜberverkaufEinbuchung(position.ArtikelId, value, warenlagerplatz, key.ToShortDateString(), null, comment));
                        }
                    }
                    else
                    {
                        // Plain positions book the current shortfall. This is the only branch
                        // whose amount changes between passes.
                        warehousingBookings.Add(BucheÜberverkaufEinbuchung(position.ArtikelId, fehlbestand, warenlagerplatz, null, null, comment));
                    }

                    // Rebooks the position with the new receipts and updates
                    // anzahlErstellterSeriennummern through the out parameter.
                    _syncBookPositionService.BookPosition(orderEntity, position, auslieferungContext, warenlagerplätze, out anzahlErstellterSeriennummern, warehousingBookings);
                    logisticalUnits.Clear();
                    lotNumberQuantities.Clear();
                    bestBeforeDateQuantities.Clear();

                    // Recomputed from the picklist positions after rebooking. Example: once the
                    // picked quantities reach MengeOffen, the result is 0 and the loop ends.
                    fehlbestand = BerechneFehlbestand(position);
                    counter++;
                }
            }
            _logger.Debug("Die Buchungslogik der Wawi bezüglich des Fehlbestands ist beendet");
        }


        /// <summary>
        /// Books voucher stock for a shortfall into the first given location and creates one
        /// untracked serial record per whole unit. Without a location nothing is booked.
        /// </summary>
        public void BucheBestandFürÜberverkaufbareGutscheine(int artikelId, decimal fehlbestand, IList<PosWarehouse> warenlagerplätze)
        {
            var warenlagerplatz = warenlagerplätze.FirstOrDefault();
            if (warenlagerplatz == null)
            {
                return;
            }

            // The receipt carries no date, lot or comment and uses the default booking type
            // Überverkauf.
            BucheÜberverkaufEinbuchung(artikelId, fehlbestand, warenlagerplatz, string.Empty, string.Empty, string.Empty);
            var licenceKeys = new List<bririLia>();
            // The cast truncates the quantity. Example: 2.7 books a receipt of 2.7 but creates
            // only 2 records; 3 creates 3.
            for (int i = 0; i < (int)fehlbestand; i++)
            {
                licenceKeys.Add(new bririLia()
                    {kArtikel = artikelId, cSeriennr = VoucherLicenseKey.UNTRACKED_UUID, kWarenlager = warenlagerplatz.WarenlagerId});
            }
            // All records are written in one CreateOrUpdate call on the injected connection.
            DbConnectionExtensionsType.CreateOrUpdate(_databaseTableControl, licenceKeys, null);
        }


        /// <summary>
        /// Writes serial-number records for a returned serial-numbered article into the warehouse
        /// of the given location. Serials come from the item's delivery details, then from existing
        /// records, then from generated or untracked values, until their count reaches the item
        /// quantity.
        /// </summary>
        private void BucheSeriennummernartikelRückbuchung(jallaZa artikel, CustomerOrderItem orderEntityOrderItem, int warenlagerplatzId)
        {
            // Loads all serial records of the article; the filters below split them by
            // kLieferscheinPos.
            var lagerartikel = bririLiaList.FindByArtikel(artikel);
            // Serials of records whose kLieferscheinPos is zero or negative; matching delivery
            // details are dropped below.
            List<string> offeneSeriennummern =
                lagerartikel
                    .Where(s => s.kLieferscheinPos <= 0)
                    .Select(s => s.cSeriennr).ToList();
            // May return null; IsVoucherLicenseKeyItem treats null as not a license-key voucher.
            ProductVoucherEntity artikelGutschein = _posProductVoucherRepository.GetProductVoucherByProductId(artikel.kArtikel);
            var seriennummerKeine = VoucherLicenseKey.UNTRACKED_UUID;

            // Entferne zugeordnete Seriennummern
            orderEntityOrderItem.DeliveryDetails?.RemoveAll(s => offeneSeriennummern.Contains(s.SerialNumber) || string.IsNullOrEmpty(s.SerialNumber) || string.IsNullOrWhiteSpace(s.SerialNumber));

            // For license-key vouchers each remaining detail yields the untracked serial instead
            // of its own. Null details give an empty list.
            var serialNumbers = orderEntityOrderItem.DeliveryDetails?.Select(item => IsVoucherLicenseKeyItem(artikelGutschein) ? seriennummerKeine : item.SerialNumber).ToList() ?? new List<string>();
            // Erstelle Seriennummern für nicht vorhandene Seriennummer-Anzahl
            if ((serialNumbers.Any() == false) || orderEntityOrderItem.Quantity != serialNumbers.Count)
            {
                var random = new Random();
                // Candidates are records with positive kLieferscheinPos that are not already used
                // or open. The stack hands them out in reverse order of enumeration.
                var warenlagerplatzeSeriennummern = new Stack<bririLia>(lagerartikel
                    .Where(s => s.kLieferscheinPos > 0 && !serialNumbers.Contains(s.cSeriennr) && !offeneSeriennummern.Contains(s.cSeriennr)));

                // Compares an int count with the decimal quantity, so a fractional quantity rounds
                // up. Example: quantity 3 with one serial adds 2; quantity 2.5 ends with 3
                // serials.
                while (serialNumbers.Count < orderEntityOrderItem.Quantity)
                {
                    var serialNumber = "";
                    if (IsVoucherLicenseKeyItem(artikelGutschein))
                    {
                        serialNumber = seriennummerKeine;
                    }
                    else
                    {
                        // The order of sources is a stack candidate first, then "OHNE" plus a
                        // random number if SeriennummernVerfolgung is set, otherwise the untracked
                        // serial.
                        serialNumber = warenlagerplatzeSeriennummern.Any() ? warenlagerplatzeSeriennummern.Pop().cSeriennr
                            : artikel.SeriennummernVerfolgung ? $"OHNE{random.Next(int.MaxValue)}" : seriennummerKeine; 
                    }
                    serialNumbers.Add(serialNumber);
                }
            }
            // Each serial is saved as a new record. The location is loaded again on every
            // iteration to read its warehouse id.
            foreach (var serialNumber in serialNumbers)
            {
                new bririLia()
                {
                    kArtikel = artikel.kArtikel,
                    cSeriennr = serialNumber,
                    kWarenlager = new cylatroWarenlagerplatz(warenlagerplatzId).kWarenLager,
                    
                }.Save();
            }
        }

        #region Support

        /// <summary>
        /// Is licence key item
        /// </summary>
        /// <returns></returns>
        private bool IsVoucherLicenseKeyItem(ProductVoucherEntity artikelGutschein)
        {
            // True only for a non-null voucher with Mutliplevoucher 1 and VoucherType 0; null
            // returns false.
            return artikelGutschein is { Mutliplevoucher: 1, VoucherType: 0 };
        }

        /// <summary>
        /// Same formula as the initial shortfall calculation, reapplied after each rebooking so
        /// that it reflects the updated picklist positions.
        /// </summary>
        private decimal BerechneFehlbestand(AuslieferungAuftragsposition position) => position.MengeOffen - position.Picklistenpositionen.Sum(item => item.Menge);

        #endregion

        /// <summary>
        /// Every stock receipt in this class goes through here. The quantity is converted to
        /// double, the logged-in user is passed along, the booking type defaults to Überverkauf,
        /// and the created receipt is returned.
        /// </summary>
        private cylatroWarenlagereingang BucheÜberverkaufEinbuchung(int artikelId, decimal menge, PosWarehouse warenlagerplatz, string mhd, string charge, string kommentar, Buchungsart buchungsart = Buchungsart.Überverkauf)
        {
            return WarenLagerBestandsBuchung.erzeugeWareneingang(artikelId, (double)menge, warenlagerplatz.WarenlagerPlatzId, mhd, charge, kommentar, 0, 0, 0, BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer, 0, "", null, false, false, 1, buchungsart);
        }

        /// <summary>
        ///     Increases the delivery details and the logistical units by the missing quantity with the current date and without lot number
        /// </summary>
        /// <param name="logisticalUnits"></param>
        /// <param name="orderItem"></param>
        /// <param name="productId"></param>
        /// <param name="missingQuantity"></param>
        private void IncreaseLotNumberAndBestBeforeDateWarehousingBookingDetails(List<OrderItemDeliveryDetails> logisticalUnits, CustomerOrderItem orderItem, int productId, decimal missingQuantity)
        {
            // A single timestamp is used for both entries, so the order item and the queued unit
            // carry the same date.
            DateTime deliveryDate = DateTime.Now;
            orderItem.DeliveryDetails.Add(new OrderItemDeliveryDetails()
            {
                ProductId = productId,
                BestBeforeDate = deliveryDate,
                LotNumber = "OHNE",
                Quantity = missingQuantity
            });
            // The same quantity is queued in logisticalUnits, so the next loop pass books it as a
            // receipt.
            logisticalUnits.Add(new OrderItemDeliveryDetails()
            {
                ProductId = productId,
                BestBeforeDate = deliveryDate,
                LotNumber = "OHNE",
                Quantity = missingQuantity
            });
            _logger.Debug($"Increased quantity for best before date: {deliveryDate} and for lot number: OHNE by quantity {missingQuantity}");
        }        

        private void IncreaseBestBeforeDateWarehousingBookingDetails(CustomerOrderItem orderItem, int productId, decimal missingQuantity, List<Tuple<DateTime, decimal>> bestBeforeDateQuantities)
        {
            // Today's date stands in as the best-before date for the missing quantity.
            DateTime bestBeforeDate = DateTime.Now;
            orderItem.DeliveryDetails.Add(new OrderItemDeliveryDetails()
            {
                ProductId = productId,
                BestBeforeDate = bestBeforeDate,
                Quantity = missingQuantity
            });
            // Queued so the next loop pass books it; the order item receives the same date and
            // quantity.
            bestBeforeDateQuantities.Add(new Tuple<DateTime, decimal>(bestBeforeDate, missingQuantity));            
            _logger.Debug(String.Format("Für WE-Eingang mit MHD {0} wurde die Fehlbestandsmenge {1} ermittelt", bestBeforeDate, missingQuantity));
        }

        private void IncreaseLotNumberWarehousingBookingDetails(CustomerOrderItem orderItem, int productId, decimal missingQuantity, List<Tuple<string, decimal>> lotNumberQuantities)
        {
            // The missing quantity is recorded under lot "OHNE" without a date.
            orderItem.DeliveryDetails.Add(new OrderItemDeliveryDetails()
            {
                ProductId = productId,
                LotNumber = "OHNE",
                Quantity = missingQuantity
            });
            // Queued so the next loop pass books it as a lot receipt under "OHNE".
            lotNumberQuantities.Add(new Tuple<string, decimal>("OHNE", missingQuantity));
            _logger.Debug(String.Format("Für WE-Eingang mit Charge {0} wurde die Fehlbestandsmenge {1} ermittelt", "OHNE", missingQuantity));
        }        

        #endregion
    }
}
