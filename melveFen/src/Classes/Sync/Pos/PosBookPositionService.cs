/*
 * Books point-of-sale order positions against warehouse stock and serial numbers for one shop.
 * BookPosition matches a picklist position to an order item, keeps the article's warehouse
 * receipts that pass the stock, location, lot and best-before filters, and turns them into
 * warehouse details. It then asks the delivery context to reserve again and, for serial-number
 * articles, releases and re-reserves the serials that SeriennummernEintragen assigns or creates.
 * Matched order items stay in a list on the instance across calls until CleanupProcessedItems
 * removes them. DeletePosition deletes the order's positions whose kBestellPos matches no order
 * item's OrderPositionId.
 */
namespace melveFen.Classes.Sync.Pos;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Database.Entities.WMS;
using CYLATRO.Database.Repositories.WMS;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.Warenlagerverwaltung.Core.Contracts;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.Classes.Versand.Auslieferung.Auftrag;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

/// <summary>
/// Service class for booking positions, reserving stock, assigning serial numbers, and managing order items.
/// Relies on <see cref="OrderEntity"/> for POS order details.
/// </summary>
internal class PosBookPositionService
{
    /// <summary>
    /// Written as the serial of every newly created serial-number row; the 2.0 branch treats it
    /// exactly like a blank serial.
    /// </summary>
    private const string EmptySerialNumber = "#$KEINE$#";

    private readonly int _shopId;
    private readonly IDbConnection _connection;
    private readonly PosLogger _logger;
    /// <summary>
    /// Holds order items already matched to a non-child position, so later BookPosition calls on
    /// the same instance cannot match them again. Entries leave only through CleanupProcessedItems.
    /// </summary>
    private readonly List<CustomerOrderItem> _processedOrderItems;

    public PosBookPositionService(int shopId, IDbConnection connection, PosLogger logger)
    {
        this._shopId = shopId;
        this._connection = connection;
        this._logger = logger.CreateProxy();
        this._logger.Modul = typeof(PosBookPositionService);

        this._processedOrderItems = new();
    }

    /// <summary>
    /// Books a specific position by reserving stock, assigning serial numbers, and updating the auslieferung context.
    /// </summary>
    /// <param name="orderEntity">POS order entity containing the order items.</param>
    /// <param name="position">Picklist position to be booked.</param>
    /// <param name="auslieferungContext">Auslieferung context for managing warehouse and picklist entries.</param>
    /// <param name="warenlagerplätze">List of available warehouse locations.</param>
    /// <param name="anzahlErstellterSeriennummern">Out parameter for the number of newly created serial numbers.</param>
    /// <param name="warenlagereingänge">Optional list of warehouse entries.</param>
    public void BookPosition(
        OrderEntity orderEntity,
        AuslieferungAuftragsposition position,
        AuslieferungAusliefernContext auslieferungContext,
        IList<PosWarehouse> warenlagerplätze,
        out int anzahlErstellterSeriennummern,
        List<cylatroWarenlagereingang>? warenlagereingänge = null)
    {
        // Set first so the out value is zero on every path that skips the serial-number step.
        anzahlErstellterSeriennummern = 0;
        this._logger.Debug($"Start BookPosition {position.Artikelnummer} mit der offenen Menge {position.MengeOffen}");

        CustomerOrderItem? orderItem;
        if (position.IstStücklistenKind)
        {
            // A bill-of-materials child uses its parent article's order item. That item is not
            // recorded as processed, so several children can share it.
            orderItem = orderEntity.OrderItems.FirstOrDefault(item => item.ProductId == position.Parent.ArtikelId);
        }
        else
        {
            // Matching needs the same article and an equal total quantity, and skips items already
            // taken. Two items of one article, each with quantity 2, and two positions of 2 pair
            // up in call order: the first call takes the first item, the second call takes the
            // second.
            orderItem = orderEntity.OrderItems.Where(item => !this._processedOrderItems.Select(element => element.OrderPositionId).Contains(item.OrderPositionId))
                .FirstOrDefault(item => item.ProductId == position.ArtikelId && item.Quantity == position.MengeGesamt);

            if (orderItem != null)
            {
                // The item now carries the picklist position id, which CleanupProcessedItems and
                // DeletePosition compare against.
                orderItem.OrderPositionId = position.Id;
                this._processedOrderItems.Add(orderItem);
            }
        }

        var pairs = new List<AuslieferungPositionMengePair>();
        var warenlagerDetails = new List<AuslieferungWarenlagerDetail>();
        // One pair holding the whole open quantity of the position is what gets reserved again
        // below.
        pairs.Add(new AuslieferungPositionMengePair(position, position.MengeOffen));
        var artikel = new jallaZa(position.ArtikelId);

        // Receipts are loaded into the context before the receipt list for the article is read.
        auslieferungContext.LadeWarenlagereingänge(position);
        this._logger.Debug("Lade Warenlagereingänge");

        // Keeps receipts that still have stock and lie on one of the given places. Receipts in the
        // passed list are left out here and appended unfiltered further down, so they skip the lot
        // and date filters and never appear twice.
        var availableWarenlagereingangList = cylatroWarenlagereingangList.FindByArtikel(artikel).Where(item =>
            item.fAnzahlAktuell > 0
            && warenlagerplätze.Select(platz => platz.WarenlagerPlatzId).Contains(item.kWarenLagerPlatz)
            && (warenlagereingänge == null || !warenlagereingänge.Select(eingang => eingang.kWarenLagerEingang).Contains(item.kWarenLagerEingang)))
            .ToList();

        // An article with the flag "N" gets a detail on the warehouse of the first place, or
        // warehouse 0 when the list is empty, for the full open quantity, in addition to any
        // receipt details.
        if (artikel.cLagerAktiv.Equals("N"))
        {
            warenlagerDetails.Add(AuslieferungWarenlagerDetail.CreateForWarenlager(
                warenlagerplätze.FirstOrDefault()?.WarenlagerId ?? 0, position.MengeOffen));
        }

        // These lists stay empty when the order item has no delivery details, and their emptiness
        // decides which allocation branch runs below.
        var lotNumberDeliveryDetails = new List<OrderItemDeliveryDetails>();
        var bestBeforeDateDeliveryDetails = new List<OrderItemDeliveryDetails>();
        var lotNumberBestbeforeDateDeliveryDetails = new List<OrderItemDeliveryDetails>();

        // IstChargenArtikel UND IstMHDArtikel
        if (artikel.IstChargenArtikel && artikel.IstMHDArtikel)
        {
            this._logger.Debug("IstChargenArtikel und IstMHDArtikel");

            // Without delivery details nothing is filtered, and the article falls through to the
            // open-quantity allocation.
            if (orderItem?.DeliveryDetails != null)
            {
                lotNumberBestbeforeDateDeliveryDetails = orderItem.DeliveryDetails.Where(item => item.IsLotItemAndBestBeforeItem).ToList();
                // The parent's item carries details for all its children, so a child keeps only
                // the lines for its own article.
                if (position.IstStücklistenKind)
                {
                    lotNumberBestbeforeDateDeliveryDetails = lotNumberBestbeforeDateDeliveryDetails
                        .Where(item => item.ProductId == position.ArtikelId).ToList();
                }

                // A receipt is removed if its lot appears in no line or its day appears in no
                // dated line. Lot and date are checked separately here; the pairing per line
                // happens in the loop below.
                availableWarenlagereingangList.RemoveAll(we =>
                    !lotNumberBestbeforeDateDeliveryDetails.Select(item => item.LotNumber).Contains(we.cChargenNr)
                    || !lotNumberBestbeforeDateDeliveryDetails.Where(item => item.BestBeforeDate.HasValue).Select(item => item.BestBeforeDate!.Value.Date).Contains(we.dMHD.Date));
            }
        }
        else if (artikel.IstChargenArtikel)
        {
            this._logger.Debug("IstChargenArtikel");

            if (orderItem?.DeliveryDetails != null)
            {
                lotNumberDeliveryDetails = orderItem.DeliveryDetails.Where(item => item.IsLotItem).ToList();
                if (position.IstStücklistenKind)
                {
                    lotNumberDeliveryDetails = lotNumberDeliveryDetails.Where(item => item.ProductId == position.ArtikelId).ToList();
                }

                // Only receipts whose lot text exactly equals a delivery line's lot remain.
                availableWarenlagereingangList.RemoveAll(we => !lotNumberDeliveryDetails.Select(item => item.LotNumber).Contains(we.cChargenNr));
            }
        }
        else if (artikel.IstMHDArtikel)
        {
            this._logger.Debug("IstMHDArtikel");

            if (orderItem?.DeliveryDetails != null)
            {
                bestBeforeDateDeliveryDetails = orderItem.DeliveryDetails.Where(item => item.IsBestBeforeItem).ToList();
                if (position.IstStücklistenKind)
                {
                    bestBeforeDateDeliveryDetails = bestBeforeDateDeliveryDetails.Where(item => item.ProductId == position.ArtikelId).ToList();
                }

                // Comparison is by calendar day. Lines without a date match nothing, so with only
                // undated lines every receipt is removed.
                availableWarenlagereingangList.RemoveAll(we => !bestBeforeDateDeliveryDetails.Where(item => item.BestBeforeDate.HasValue).Select(item => item.BestBeforeDate!.Value.Date)
                    .Contains(we.dMHD.Date));
            }
        }

        if (warenlagereingänge != null)
        {
            // Appended after filtering, so these receipts are never dropped by the lot or date
            // rules.
            availableWarenlagereingangList.AddRange(warenlagereingänge);
        }

        // For lot-plus-best-before articles, a receipt matches a detail line only if both its lot
        // and its date equal that line's values. A receipt that matches several lines is booked once
        // for each of them.
        if (artikel.IstMHDArtikel && artikel.IstChargenArtikel && lotNumberBestbeforeDateDeliveryDetails.Any())
        {
            foreach (var deliveryItem in lotNumberBestbeforeDateDeliveryDetails)
            {
                this._logger.Debug($"Charge: {deliveryItem.LotNumber} - MHD: {deliveryItem.BestBeforeDate}");
                // A fresh builder per delivery line makes each log entry list only that line's
                // receipts. Nothing is logged when none match.
                var sb = new System.Text.StringBuilder();

                foreach (var eingang in availableWarenlagereingangList.Where(we =>
                    string.Equals(we.cChargenNr, deliveryItem.LotNumber)
                    && (deliveryItem.BestBeforeDate != null && we.dMHD.Date == deliveryItem.BestBeforeDate.Value.Date)))
                {
                    // Each receipt gives the smaller of line quantity and receipt stock, capped
                    // per receipt only. A line of 5 with matching receipts of 3 and 4 adds details
                    // of 3 and 4.
                    var menge = deliveryItem.Quantity <= (decimal)eingang.fAnzahlAktuell ? deliveryItem.Quantity : (decimal)eingang.fAnzahlAktuell;
                    sb.Append($"({eingang.kWarenLagerEingang}, {menge}) ");
                    warenlagerDetails.Add(AuslieferungWarenlagerDetail.CreateForWarenlagereingang(eingang.kWarenLagerEingang, menge));
                }

                if (!string.IsNullOrWhiteSpace(sb.ToString()))
                {
                    this._logger.Debug($"(AuslieferungWarenlagerDetail) (kWarenLagerEingang, Menge){System.Environment.NewLine}{sb}");
                }
            }
        }
        else if ((!artikel.IstMHDArtikel && !artikel.IstChargenArtikel) || (artikel.IstMHDArtikel && !bestBeforeDateDeliveryDetails.Any()) || (artikel.IstChargenArtikel && !lotNumberDeliveryDetails.Any()))
        {
            var sb = new System.Text.StringBuilder();

            foreach (var eingang in availableWarenlagereingangList)
            {
                // Every remaining receipt gets the smaller of open quantity and its stock. With 5
                // open and receipts of 2 and 10, the details are 2 and 5.
                var menge = position.MengeOffen <= (decimal)eingang.fAnzahlAktuell ? position.MengeOffen : (decimal)eingang.fAnzahlAktuell;
                sb.Append($"({eingang.kWarenLagerEingang}, {menge}) ");
                warenlagerDetails.Add(AuslieferungWarenlagerDetail.CreateForWarenlagereingang(eingang.kWarenLagerEingang, menge));
            }

            if (!string.IsNullOrWhiteSpace(sb.ToString()))
            {
                this._logger.Debug($"(AuslieferungWarenlagerDetail) (kWarenLagerEingang, Menge){System.Environment.NewLine}{sb}");
            }
        }
        else
        {
            // Reached only by a lot-only article with lot lines or a best-before-only article with
            // dated lines, so just one of the two loops finds entries.
            if (lotNumberDeliveryDetails.Any())
            {
                foreach (var charge in lotNumberDeliveryDetails)
                {
                    this._logger.Debug("Charge " + charge.LotNumber);
                    var sb = new System.Text.StringBuilder();

                    // Receipt lots are compared to the line's lot with an exact, case-sensitive
                    // match.
                    foreach (var eingang in availableWarenlagereingangList.Where(we => string.Equals(we.cChargenNr, charge.LotNumber)))
                    {
                        var menge = charge.Quantity <= (decimal)eingang.fAnzahlAktuell ? charge.Quantity : (decimal)eingang.fAnzahlAktuell;
                        sb.Append($"({eingang.kWarenLagerEingang}, {menge}) ");
                        warenlagerDetails.Add(AuslieferungWarenlagerDetail.CreateForWarenlagereingang(eingang.kWarenLagerEingang, menge));
                    }

                    if (!string.IsNullOrWhiteSpace(sb.ToString()))
                    {
                        this._logger.Debug($"(AuslieferungWarenlagerDetail) (kWarenLagerEingang, Menge){System.Environment.NewLine}{sb}");
                    }
                }
            }

            if (bestBeforeDateDeliveryDetails.Any())
            {
                foreach (var mhd in bestBeforeDateDeliveryDetails)
                {
                    this._logger.Debug($"MHD {mhd.BestBeforeDate}");
                    var sb = new System.Text.StringBuilder();

                    // A line without a date matches no receipt here.
                    foreach (var eingang in availableWarenlagereingangList.Where(we => mhd.BestBeforeDate != null && we.dMHD.Date == mhd.BestBeforeDate.Value.Date))
                    {
                        var menge = mhd.Quantity <= (decimal)eingang.fAnzahlAktuell ? mhd.Quantity : (decimal)eingang.fAnzahlAktuell;
                        sb.Append($"({eingang.kWarenLagerEingang}, {menge}) ");
                        warenlagerDetails.Add(AuslieferungWarenlagerDetail.CreateForWarenlagereingang(eingang.kWarenLagerEingang, menge));
                    }

                    if (!string.IsNullOrWhiteSpace(sb.ToString()))
                    {
                        this._logger.Debug($"(AuslieferungWarenlagerDetail) (kWarenLagerEingang, Menge){System.Environment.NewLine}{sb}");
                    }
                }
            }
        }

        this._logger.Debug("Neu Reservieren");
        // Uses the single pair from above and every detail collected, including the extra
        // warehouse detail for non-stock articles.
        auslieferungContext.NeuReservieren(pairs, warenlagerDetails);

        // Serials are handled only when an order item was matched, the article is serialized and
        // the position has picklist entries.
        if (orderItem != null && artikel.IstSeriennummernartikel && position.Picklistenpositionen.Any())
        {
            this._logger.Debug("Seriennummer freigeben");
            auslieferungContext.SeriennummernFreigeben(position.Picklistenpositionen);

            this._logger.Debug("Seriennummer neu reservieren");
            // The serial assignment runs as an argument, so it starts only after the release call
            // has returned, and it sets the out count.
            auslieferungContext.SeriennummernReservieren(position.Picklistenpositionen.ToList(),
                this.SeriennummernEintragen(orderItem, artikel, warenlagerplätze, out anzahlErstellterSeriennummern));
        }

        this._logger.Debug("Ende BookPosition");
    }

    /// <summary>
    /// Deletes a position by removing it from the associated picking list.
    /// </summary>
    /// <param name="orderEntity">POS order entity containing the order items.</param>
    /// <param name="wawiAuftrag">cylatro WaWi order containing the position to be deleted.</param>
    public void DeletePosition(OrderEntity orderEntity, cylatroAuftrag? wawiAuftrag)
    {
        // With no order, nothing is deleted.
        if (wawiAuftrag != null)
        {
            // Each order position whose kBestellPos matches no item's OrderPositionId is deleted.
            // BookPosition may already have replaced those ids with picklist position ids.
            foreach (var position in wawiAuftrag.Positionen.Where(item =>
                         !orderEntity.OrderItems.Select(position => position.OrderPositionId).Contains(item.kBestellPos)))
            {
                position.Delete();
            }
        }

    }

    /// <summary>
    /// Cleans up the list of processed order items.
    /// </summary>
    public void CleanupProcessedItems(int positionId)
    {
        // The matching item can then be matched again by a later BookPosition call.
        this._processedOrderItems.RemoveAll(item => item.OrderPositionId == positionId);
    }

    /// <summary>
    /// Both branches run the same steps. They collect unreserved serials in the given warehouses,
    /// split them into blank and named, and pad the requested names up to the item quantity. They
    /// then return the matches at once, or write the missing names into blank rows (creating rows
    /// when short), save those rows and append them.
    /// </summary>
    private List<AuslieferungSeriennummer> SeriennummernEintragen(CustomerOrderItem orderItem, jallaZa artikel, IList<PosWarehouse> warenlagerplätze, out int anzahlErstellterSeriennummern)
    {
        // The feature flag, resolved from the container on every call, picks the repository-based
        // branch or the article-based branch.
        var featureFlagService = DiContainer.Instance.GetInstance<IFeatureFlagService>();
        if (featureFlagService.IsFeatureActivated(Features.SerialNumbers20))
        {
            // 2.0 logic
            var serialnoRepository = new SerialNumberRepository(this._connection, true);

            // Stays zero unless new rows must be created below.
            anzahlErstellterSeriennummern = 0;
            this._logger.Debug("Start (SeriennummernEintragen) Artikel " + artikel.cArtNr);

            // alle Seriennummern, die sich im Eingang befinden
            var warehouseSerialNumbers = serialnoRepository.FindByArtikelId([artikel.kArtikel])
                .Where(item => warenlagerplätze.Select(lager => lager.WarenlagerId).Contains(item.WarenlagerId))
                .ToList();

            // Seriennummern in die nichts eingetragen wurde
            var leerSerialNumbers = warehouseSerialNumbers.Where(item =>
                    (string.IsNullOrWhiteSpace(item.SerialNumber) || string.Equals(item.SerialNumber, EmptySerialNumber, StringComparison.Ordinal))
                    && item.PicklistePosId == 0)
                .ToList();

            // verfügbare Seriennummern
            var verfuegbareSerialNumbers = warehouseSerialNumbers.Where(item =>
                    !string.IsNullOrWhiteSpace(item.SerialNumber) && !string.Equals(item.SerialNumber, EmptySerialNumber, StringComparison.Ordinal)
                    && item.PicklistePosId == 0)
                .ToList();

            // Newly created rows go to this place's warehouse, or to warehouse 1 when there is
            // none.
            var platz = warenlagerplätze.FirstOrDefault();
            // Requested names come from all delivery details; an item without details starts from
            // an empty list.
            var orderItemSerialNumbers = orderItem.DeliveryDetails?.Select(item => item.SerialNumber).ToList() ?? new();

            // Seriennummern, die benötigt werden
            if (orderItem.Quantity != orderItemSerialNumbers.Count)
            {
                // The decimal quantity is truncated. With more names than quantity the value is
                // negative: quantity 2 with 3 names gives -1, and then no loop below adds
                // anything.
                var toAdd = (int)(orderItem.Quantity - orderItemSerialNumbers.Count);
                this._logger.Debug($"Füge {toAdd} leere Seriennummern hinzu");

                // aber erstmal die leeren SerialNummern nehmen
                var takeFromBlank = System.Math.Min(toAdd, leerSerialNumbers.Count);
                if (takeFromBlank > 0)
                {
                    for (var i = 0; i < takeFromBlank; i++)
                    {
                        // The literal "Leer" is counted like any requested name. Unless a stored
                        // serial carries that text, it ends up among the missing names and is
                        // written into a blank row later.
                        orderItemSerialNumbers.Add("Leer");
                    }
                }

                toAdd -= takeFromBlank;

                // und sonst welche, die verfügbar sind
                var takeFromAvailable = System.Math.Min(toAdd, verfuegbareSerialNumbers.Count);
                this._logger.Debug($"Füge {takeFromAvailable} verfügbare Seriennummern hinzu");

                if (takeFromAvailable > 0)
                {
                    for (var i = 0; i < takeFromAvailable; i++)
                    {
                        // Only the first entries of the available list are tried, and a name
                        // already requested is skipped without taking the next one. The gap is
                        // filled with "Leer" just below.
                        if (!orderItemSerialNumbers.Contains(verfuegbareSerialNumbers[i].SerialNumber))
                        {
                            orderItemSerialNumbers.Add(verfuegbareSerialNumbers[i].SerialNumber);
                        }
                    }
                }

                // Example: quantity 4, requested A, one blank row, available A, B, C. The list
                // becomes A, Leer, then B (A is skipped), then one more Leer, giving four names.
                if (orderItem.Quantity != orderItemSerialNumbers.Count)
                {
                    var filler = (int)(orderItem.Quantity - orderItemSerialNumbers.Count);
                    for (var i = 0; i < filler; i++)
                    {
                        orderItemSerialNumbers.Add("Leer");
                    }
                }
            }

            // Stored, unreserved serials whose name is requested are used as they are, each with
            // its own warehouse.
            var zugeordneteSeriennummern = warehouseSerialNumbers.Where(sn => orderItemSerialNumbers.Contains(sn.SerialNumber) && sn.PicklistePosId == 0)
                .Select(sn => new AuslieferungSeriennummer(sn, new AuslieferungWarenlagerStandard(new cylatroWarenlager(sn.WarenlagerId)), this._connection)).ToList();

            this._logger.Debug($"Zugeordnete Seriennummern: {zugeordneteSeriennummern.Count}. OrderItem.Quantity: {orderItem.Quantity}");
            // When every unit is covered, the method returns without creating or saving any row.
            if (zugeordneteSeriennummern.Count == orderItem.Quantity)
            {
                return zugeordneteSeriennummern;
            }

            // Duplicates stay, so two "Leer" entries without a stored match count as two missing
            // names.
            var fehlendeSeriennummern = orderItemSerialNumbers.Where(item => !zugeordneteSeriennummern.Select(nummer => nummer.Seriennummer).Contains(item)).ToList();

            // Wenn noch nicht genug da sind wird "Leer" verwendet
            var remainingSerials = (int)orderItem.Quantity - orderItemSerialNumbers.Count;
            // Rows are created when blank rows are too few or names are still short. Example: 3
            // missing names, 1 blank row and 0 remaining give 2 new rows; quantity 2 with 3
            // unmatched names and no blank rows gives 3 − 0 − 1 = 2.
            if (leerSerialNumbers.Count < fehlendeSeriennummern.Count || remainingSerials > 0)
            {
                // number of needed serial numbers
                var neededSerialnos = (fehlendeSeriennummern.Count - leerSerialNumbers.Count) + remainingSerials;
                anzahlErstellterSeriennummern = neededSerialnos;
                this._logger.Debug($"Anzahl zu erstellen {neededSerialnos}");

                // The rows are generated by a lazy iterator that AddRange runs here; they are
                // saved only with the update below.
                leerSerialNumbers.AddRange(this.ErstelleSeriennummer(neededSerialnos, orderItem.ProductId, platz));
            }

            foreach (var item in fehlendeSeriennummern)
            {
                // Each name takes the first row still blank. Filling it makes it non-blank, so the
                // next name takes the next row. When no blank row is left, the name is skipped.
                var serialnoEntity = leerSerialNumbers.FirstOrDefault(element => string.IsNullOrWhiteSpace(element.SerialNumber) || string.Equals(element.SerialNumber, EmptySerialNumber, StringComparison.Ordinal));
                if (serialnoEntity != null)
                {
                    this._logger.Debug("Trage Seriennummer " + item + " ein");
                    serialnoEntity.SerialNumber = item;
                }
            }

            // Only rows that now carry a real name, or that already point to a picklist position,
            // are saved and returned; rows left blank are dropped.
            var toBeUpdated = leerSerialNumbers.Where(s => !(string.IsNullOrWhiteSpace(s.SerialNumber) || string.Equals(s.SerialNumber, EmptySerialNumber, StringComparison.Ordinal)) || s.PicklistePosId > 0);
            // Saved through the current connection from DbConnectionManager, not the connection
            // given to the constructor.
            DbConnectionManager.Current.GetDbConnection().CreateOrUpdate(toBeUpdated);

            // Groups the saved rows by warehouse id so each row can be paired with a warehouse
            // wrapper for its id.
            var auslieferungWarenlager = toBeUpdated.GroupBy(item => item.WarenlagerId).Select(item => new { kWarenlager = item.First().WarenlagerId, Warenlager = new AuslieferungWarenlagerStandard(new cylatroWarenlager(item.First().WarenlagerId)) });
            // The returned list holds the serials that already existed first, then the rows filled
            // here.
            zugeordneteSeriennummern.AddRange(toBeUpdated.Select(sn => new AuslieferungSeriennummer(sn, auslieferungWarenlager.First(item => item.kWarenlager == sn.WarenlagerId).Warenlager, this._connection)));
            this._logger.Debug("Ende (SeriennummernEintragen)");
            return zugeordneteSeriennummern;
        }
        else
        {
            // 1.x implementation
            anzahlErstellterSeriennummern = 0;

            this._logger.Debug("Start (SeriennummernEintragen) Artikel " + artikel.cArtNr);
            // The 1.x branch reads the article's own serial list and filters by warehouse; blank
            // rows are recognized by IstLeer, reservation by kPicklistePos.
            var warehouseSerialNumbers = artikel.Seriennummern.Where(item => warenlagerplätze.Select(lager => lager.WarenlagerId).Contains(item.kWarenlager)).ToList();

            // Seriennummern in die nichts eingetragen wurde
            var leerSerialNumbers = warehouseSerialNumbers.Where(item => item.IstLeer && item.kPicklistePos == 0).ToList();

            // verfügbare Seriennummern
            var verfuegbareSerialNumbers = warehouseSerialNumbers.Where(item => !item.IstLeer && item.kPicklistePos == 0).ToList();

            var platz = warenlagerplätze.FirstOrDefault();
            var orderItemSerialNumbers = orderItem.DeliveryDetails?.Select(item => item.SerialNumber).ToList() ?? new();

            // Seriennummern, die benötigt werden
            if (orderItem.Quantity != orderItemSerialNumbers.Count)
            {
                var toAdd = (int)(orderItem.Quantity - orderItemSerialNumbers.Count);
                this._logger.Debug($"Füge {toAdd} leere Seriennummern hinzu");

                // aber erstmal die leeren SerialNummern nehmen
                var takeFromBlank = System.Math.Min(toAdd, leerSerialNumbers.Count);
                if (takeFromBlank > 0)
                {
                    for (var i = 0; i < takeFromBlank; i++)
                    {
                        orderItemSerialNumbers.Add("Leer");
                    }
                }

                toAdd -= takeFromBlank;

                // und sonst welche, die verfügbar sind
                var takeFromAvailable = System.Math.Min(toAdd, verfuegbareSerialNumbers.Count);
                this._logger.Debug($"Füge {takeFromAvailable} verfügbare Seriennummern hinzu");

                if (takeFromAvailable > 0)
                {
                    for (var i = 0; i < takeFromAvailable; i++)
                    {
                        if (!orderItemSerialNumbers.Contains(verfuegbareSerialNumbers[i].cSeriennr))
                        {
                            orderItemSerialNumbers.Add(verfuegbareSerialNumbers[i].cSeriennr);
                        }
                    }
                }

                if (orderItem.Quantity != orderItemSerialNumbers.Count)
                {
                    var filler = (int)(orderItem.Quantity - orderItemSerialNumbers.Count);
                    for (var i = 0; i < filler; i++)
                    {
                        orderItemSerialNumbers.Add("Leer");
                    }
                }
            }

            // Unlike the 2.0 branch, the wrapper is built from the serial's own warehouse object
            // and no connection is passed.
            var zugeordneteSeriennummern = warehouseSerialNumbers.Where(sn => orderItemSerialNumbers.Contains(sn.cSeriennr) && sn.kPicklistePos == 0)
                .Select(sn => new AuslieferungSeriennummer(sn, new AuslieferungWarenlagerStandard(sn.Warenlager))).ToList();

            this._logger.Debug($"Zugeordnete Seriennummern: {zugeordneteSeriennummern.Count}. OrderItem.Quantity: {orderItem.Quantity}");
            if (zugeordneteSeriennummern.Count == orderItem.Quantity)
            {
                return zugeordneteSeriennummern;
            }

            var fehlendeSeriennummern = orderItemSerialNumbers.Where(item => !zugeordneteSeriennummern.Select(nummer => nummer.Seriennummer).Contains(item)).ToList();

            // Wenn noch nicht genug da sind wird "Leer" verwendet
            var remainingSerials = (int)orderItem.Quantity - orderItemSerialNumbers.Count;
            if (leerSerialNumbers.Count < fehlendeSeriennummern.Count || remainingSerials > 0)
            {
                // number of needed serial numbers
                var neededSerialnos = (fehlendeSeriennummern.Count - leerSerialNumbers.Count) + remainingSerials;
                anzahlErstellterSeriennummern = neededSerialnos;
                this._logger.Debug($"Anzahl zu erstellen {neededSerialnos}");

                // Rows created here use the 1.x row type with the same blank marker and warehouse
                // rule as in the 2.0 branch.
                leerSerialNumbers.AddRange(this.ErstelleLagerartikel(neededSerialnos, orderItem.ProductId, platz));
            }

            foreach (var item in fehlendeSeriennummern)
            {
                // Blank is judged by IstLeer here, so rows created with the marker serial must
                // report as blank to be filled.
                var serialnoEntity = leerSerialNumbers.FirstOrDefault(element => element.IstLeer);
                if (serialnoEntity != null)
                {
                    this._logger.Debug("Trage Seriennummer " + item + " ein");
                    serialnoEntity.cSeriennr = item;
                }
            }

            // Rows to save are chosen by their own change flag and materialized once, so the save
            // and the pairing below see the same list.
            var toBeUpdated = leerSerialNumbers.Where(item => item.HasChanged).ToList();
            DbConnectionManager.Current.GetDbConnection().CreateOrUpdate(toBeUpdated);

            var auslieferungWarenlager = toBeUpdated.GroupBy(item => item.Warenlager.kWarenLager).Select(item => new { kWarenlager = item.First().Warenlager.kWarenLager, Warenlager = new AuslieferungWarenlagerStandard(item.First().Warenlager) });
            zugeordneteSeriennummern.AddRange(toBeUpdated.Select(sn => new AuslieferungSeriennummer(sn, auslieferungWarenlager.First(item => item.kWarenlager == sn.Warenlager.kWarenLager).Warenlager)));
            this._logger.Debug("Ende (SeriennummernEintragen)");
            return zugeordneteSeriennummern;
        }
    }

    /// <summary>
    /// Create entity for serial number.
    /// </summary>
    private IEnumerable<SerialNumberEntity> ErstelleSeriennummer(int anzahlZuErstellen, int artikelId, PosWarehouse? warenlagerplatz)
    {
        // Because this is an iterator, the log line is written only when the caller starts
        // enumerating. A count of zero or less yields no rows.
        this._logger.Debug($"Erstelle {anzahlZuErstellen} Lagerartikel. Artikel-Id: {artikelId}, Warenlager: {warenlagerplatz?.WarenlagerId ?? 1}");
        for (var i = 0; i < anzahlZuErstellen; i++)
        {
            yield return new()
            {
                ArtikelId = artikelId,
                SerialNumber = EmptySerialNumber,
                WarenlagerId = warenlagerplatz?.WarenlagerId ?? 1
            };
        }
    }

    /// <summary>
    /// Creates 1.x entity for serial number.
    /// </summary>
    private IEnumerable<bririLia> ErstelleLagerartikel(int anzahlZuErstellen, int artikelId, PosWarehouse? warenlagerplatz)
    {
        // Lazy like ErstelleSeriennummer: nothing runs until enumeration, each row gets the marker
        // serial and warehouse 1 when no place is given, and nothing is saved here.
        this._logger.Debug($"Erstelle {anzahlZuErstellen} Lagerartikel. Artikel-Id: {artikelId}, Warenlager: {warenlagerplatz?.WarenlagerId ?? 1}");
        for (var i = 0; i < anzahlZuErstellen; i++)
        {
            yield return new()
            {
                kArtikel = artikelId,
                cSeriennr = EmptySerialNumber,
                kWarenlager = warenlagerplatz?.WarenlagerId ?? 1
            };
        }
    }
}
