/*
 * Imports a register order into the Wawi and links both sides. CreateOrUpdatePosAuftrag stops
 * early with a warning when CheckIfOrderExists finds the order. Otherwise it stores an order
 * mapping, books goods receipts and builds the import model through GetOrderMapping. It then saves
 * the order with Importer and records order and position mappings. Finally it runs the rounding,
 * delivery, invoice print and voucher print steps. The outcome is returned as a
 * PosBestellungResult with status OK, WARNING or ERROR, or as a PosBestellungRechnungResult when
 * an invoice number exists.
 */
using System;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Pos;
using CYLATRO.Database.Structure;
using CYLATRO.Shared.Attributes;
using CYLATRO.Shared.Extensions;
using melveFen.Classes.Auftragsimport;
using melveFen.Classes.Auftragsimport.Models;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using Microsoft.Data.SqlClient;
using CustomerOrderItem = CYLATRO.Wawi.Sync.Core.Services.Pos.Order.CustomerOrderItem;
using melveFen.Classes.Sync.PosOrderSteps;

namespace melveFen.Classes.Sync.Pos;

public class PosOrderCreationService
{
    private readonly int _shopId;
    private readonly IDatabaseConnection _connection;
    /// <summary>
    /// Key for the mapping tables, together with the register ids.
    /// </summary>
    private readonly int _shopSubShopId;
    private readonly PosLogger _logger;


    public PosOrderCreationService(int shopId, IDatabaseConnection connection, PosLogger poslogger, int shopSubShopId)
    {
        _shopId = shopId;
        _connection = connection;
        _shopSubShopId = shopSubShopId;
        _logger = poslogger.CreateProxy();
        _logger.Modul = typeof(PosOrderCreationService);
    }


    /// <summary>
    /// If wawiAuftrag is given, its positions are deleted before the new save. createPayments goes
    /// both into the import options and into the mapping. Exceptions from stock booking or saving
    /// are rethrown; failures in the follow-up steps become an ERROR result.
    /// </summary>
    public IPosResultCommand CreateOrUpdatePosAuftrag(OrderEntity orderEntity, cylatroAuftrag wawiAuftrag = null, bool createPayments = true)
    {
        var posBestellungResult = new PosBestellungResult { Status = "OK", ExternalOrderId = orderEntity.ExternalOrderNumber };

        if (CheckIfOrderExists(orderEntity))
        {
            posBestellungResult.Status = "WARNING";
            posBestellungResult.Message = "Der Auftrag wurde bereits importiert";
            return posBestellungResult;

        }
        PosAuftragMappingEntity posAuftrag = null;
        // Only orders with a positive ExternalId get a mapping. It is stored before the import,
        // with AuftragId filled in after the save, so a second call for the same register order is
        // already caught by CheckIfOrderExists.
        if (orderEntity.ExternalId > 0)
        {
            posAuftrag = new PosAuftragMappingEntity
            {
                PosAuftragId = orderEntity.ExternalId,
                ShopSubShopId = _shopSubShopId
            };
            _connection.CreateOrUpdate(posAuftrag.Yield());
        }
        var posOrderSettingsService = new PosOrderSettingsService(orderEntity.Settings);

        var importer = new Importer();
        // Identical external numbers, orders without items and negative quantities, such as
        // returns, are allowed. Stock is updated and no delivery note is created; the bill depends
        // on the order settings.
        var importOptions = new ImportOptions
        {
            ImportIdenticalExternalNumber = true,
            CreateDeliveryNote = false,
            UpdateStock = true,
            CreateBill = posOrderSettingsService.CreateBill,
            AllowImportWithoutItems = true,
            ImportNegativeQuantity = true,
            CreateOrderPayment = createPayments
        };
        var posBookPositionService = new PosBookPositionService(_shopId, _connection, _logger);
        var stockPositionService = new PosStockPositionService(_shopId, posBookPositionService, _connection, _logger);
        bool gespeichert;
        try
        {
            // Goods receipts for the items are booked before anything is imported.
            stockPositionService.WareneingängeBuchen(orderEntity.OrderItems, orderEntity.ExternalOrderNumber);

            if (wawiAuftrag != null)
            {
                posBookPositionService.DeletePosition(orderEntity, wawiAuftrag);
            }
            // TrySaveOrder reports failure by returning false; its messages are then read from
            // importer.Exceptions below.
            gespeichert = importer.TrySaveOrder(GetOrderMapping(orderEntity, createPayments), importOptions);
        }
        catch
        {
            // The mapping saved above is removed again, as after a failed import, so a later try
            // imports the register order instead of reporting it as already imported.
            if (posAuftrag != null)
            {
                _connection.Delete(posAuftrag.Yield());
            }
            throw;
        }
        if (gespeichert)
        {
            // Only the first imported order is used, rebuilt from its kBestellung before its id
            // goes into the mapping.
            var auftrag = importer.Orders.FirstOrDefault();
            if (auftrag != null)
            {
                auftrag = new cylatroAuftrag(auftrag.kBestellung);
                //Mapping Auftrag
                if (posAuftrag != null)
                {
                    posAuftrag.AuftragId = auftrag.kBestellung;
                    _connection.CreateOrUpdate(posAuftrag.Yield());
                }
            }

            //Mapping AuftragPosition
            _connection.CreateOrUpdate(importer.ItemsTranslationTable.Where(item => item.Value.ExternalId > 0).Select(item => new PosAuftragPositionMappingEntity
            {
                AuftragPositionId = item.Key.kBestellPos,
                PosAuftragPositionId = item.Value.ExternalId,
                ShopSubShopId = _shopSubShopId
            }));

            // Writes the new position id back onto the matching register items, so the steps below
            // can find their positions. Items with ExternalId 0 are never matched.
            foreach (var item in importer.ItemsTranslationTable)
            {
                var orderItem = orderEntity.OrderItems.FirstOrDefault(element => element.ExternalId > 0 && element.ExternalId == item.Value.ExternalId);
                if (orderItem != null)
                {
                    orderItem.AuftragPositionId = item.Key.kBestellPos;
                }
            }

            try
            {
                // An exception in any step skips the remaining ones and yields an ERROR result,
                // while the saved order and its mappings stay in place.
                if (auftrag != null)
                {
                    var roundingErrorStep = new RoundingErrorStep(_connection, _shopId, _shopSubShopId);
                    roundingErrorStep.Run(auftrag, orderEntity);
                    var deliveryStep = new DeliveryStep(_connection, _logger, _shopId, _shopSubShopId);
                    deliveryStep.Run(auftrag, orderEntity);
                    var invoicePrintStep = new InvoicePrintStep(_connection, _logger, _shopId, _shopSubShopId);
                    invoicePrintStep.Run(auftrag, orderEntity);

                    var voucherPrintStep = new VoucherPrintStep(_connection, _logger, _shopId, _shopSubShopId);
                    voucherPrintStep.Run(auftrag, orderEntity);
                }
                else
                {
                    posBestellungResult.Status = "WARNING";
                    posBestellungResult.Message = $"Auftrag {orderEntity.ExternalOrderNumber} wurde bereits importiert.";
                    _logger.Warning($"Auftrag {orderEntity.ExternalOrderNumber} wurde bereits importiert.");
                }

                // With an invoice number, the result is wrapped so the caller gets the status,
                // message and invoice number together.
                if (!string.IsNullOrEmpty(auftrag?.LetzteRechnung?.cRechnungsNr))
                {
                    return new PosBestellungRechnungResult(posBestellungResult)
                    {
                        InvoiceNumber = auftrag.LetzteRechnung.cRechnungsNr
                    };
                }
            }
            catch (Exception e)
            {
                posBestellungResult.Status = "ERROR";
                posBestellungResult.Message = e.Message ?? "";
                _logger.Debug("Es ist zu einem Fehler gekommen.", orderEntity);
                _logger.Error("Fehler: " + e.Message, null);
            }
        }
        else
        {
            //wenn gelöschte Aufträge einen identischen Bezeichner haben, dann muss das Mapping wieder entfernt werden
            _connection.ExecuteNonQuery(@"DELETE FROM Pos.tAuftragMapping 
WHERE tAuftragMapping.kPosAuftrag = @PosAuftragId
    AND tAuftragMapping.kShopSubShop = @ShopSubShopId",
                new
                {
                    PosAuftragId = orderEntity.ExternalId,
                    ShopSubShopId = _shopSubShopId
                });
            // Each importer exception message becomes one line of the result message, e.g. two
            // failures give two lines.
            posBestellungResult.Status = "ERROR";
            posBestellungResult.Message = string.Join(Environment.NewLine, importer.Exceptions.Select(item => item.Message)) ?? "";
            _logger.Debug("Es ist zu einem Fehler gekommen.", orderEntity);
            _logger.Error(string.Join(Environment.NewLine, importer.Exceptions.Select(item => item.Message)) ?? "", null);
        }
        // Reached with OK when all steps ran and no invoice number exists, or with the WARNING or
        // ERROR set above.
        return posBestellungResult;
    }

    /// <summary>
    /// Überprüft, ob die Bestellung bereits in Wawi vorhanden ist
    /// </summary>
    /// <param name="orderEntity"></param>
    /// <returns></returns>
    private bool CheckIfOrderExists(OrderEntity orderEntity)
    {
        //wenn die externe Id vorhanden ist, dann wird dieser Auftrag ohnehin nicht noch einmal dupliziert
        if (orderEntity.ExternalId > 0)
        {
            // With a positive ExternalId, only the mapping table is checked, by register id and
            // sub-shop; the external order number is ignored.
            var exist = _connection.Query<PosAuftragMappingEntity>(@"
SELECT
	tAuftragMapping.kAuftrag,
	tAuftragMapping.kPosAuftrag
FROM Pos.tAuftragMapping
WHERE tAuftragMapping.kPosAuftrag = @kPosAuftrag
    AND tAuftragMapping.kShopSubShop = @ShopSubShopId",
                new SqlParameter("@kPosAuftrag", orderEntity.ExternalId),
                new SqlParameter("@ShopSubShopId", _shopSubShopId)).Any();

            if (exist)
            {
                return true;
            }
            return false;
        }
        // Without a register id, a match needs the same external number, the same shop and the
        // same creation day. The same number from another day counts as a new order.
        var existOrder = cylatroAuftragList.FindByExterneAuftragsnummer(orderEntity.ExternalOrderNumber)
            .Any(a => a.dErstellt.Date == orderEntity.CreationDate.Date
                      && a.kShop == _shopId);

        return existOrder;
    }

    private melveFen.Classes.Auftragsimport.Models.CustomerOrder GetOrderMapping(OrderEntity orderEntity, bool createPayments)
    {
        int? versandartId = null;
        //Wenn es sich um eine Retourenbestellung handelt, wird die Versandposition nicht hinzugefügt
        if (orderEntity.OrderItems.All(pos => pos.PositionType != Positionstyp.Versand))
        {
            // An order holding one normal item and one return still gets the pickup position; only
            // orders made up entirely of returns do not.
            if (orderEntity.OrderItems.Any(item => item.IsReturn == 0))
            {
                var versandposition = CreateSelbstabholerVersandposition(_logger, out versandartId);
                if (versandposition != null)
                {
                    // This changes the caller's orderEntity, which keeps the extra position after
                    // the call.
                    orderEntity.OrderItems.Add(versandposition);
                }
            }
        }
        var orderService = new PosOrderMappingService(_shopId, _shopSubShopId, _connection, _logger);
        // An existing order is looked up by OrderNumber, not by the external number, and may be
        // null when passed to the mapping.
        var auftrag = cylatroAuftragList.FindByAuftragsNr(orderEntity.OrderNumber).FirstOrDefault();
        var customerOrder = orderService.MapAuftragFromOrderEntity(orderEntity, auftrag, versandartId, createPayments);
        return customerOrder;
    }

    /// <summary>
    /// Erzeugt die Versandposition für den Selbstabholer
    /// </summary>
    /// <returns></returns>
    private CustomerOrderItem CreateSelbstabholerVersandposition(PosLogger logger, out int? versandartId)
    {
        logger.DebugStartStopwatch("Starte CreateSelbstabholerVersandposition");
        CustomerOrderItem versandposition = null;
        versandartId = null;
        // The first shipping method named exactly Selbstabholer is used.
        var versandart = cylatroVersandartList.FindByName("Selbstabholer").FirstOrDefault();
        if (versandart != null)
        {
            versandposition = new CustomerOrderItem
            {
                Price = (decimal)(versandart.fPrice / (1d + versandart.fMwSt / 100d)),
                Vat = (decimal)versandart.fMwSt,
                Quantity = 1,
                PositionType = Positionstyp.Versand,
                Name = versandart.cName
            };
            // The totals are derived after Price, Vat and Quantity are set.
            versandposition.TotalPriceNet = versandposition.GetTotalPriceNet();
            versandposition.TotalPriceGross = versandposition.GetTotalPriceGross();
            versandartId = versandart.kVersandArt;
            logger.Debug("Versandposition Selbstabholer hinzugefügt");
        }
        else
        {
            logger.Warning("Versandposition Selbstabholer nicht gefunden");
        }
        logger.DebugStartStopwatch("Ende CreateSelbstabholerVersandposition");
        // Null when no pickup method exists; versandartId then stays null and no shipping position
        // is added.
        return versandposition;
    }
}
