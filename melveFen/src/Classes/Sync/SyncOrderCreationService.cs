/*
 * Imports a point-of-sale order entity into the order system and reports the outcome as a result
 * command. The public method checks for an earlier import, writes a mapping row, books goods
 * receipts, and removes positions from a given existing order. It then maps the entity to a
 * customer order and hands it to an importer. On success it stores order and position mappings and
 * runs the rounding, delivery, invoice-print and voucher-print steps in that order. On importer
 * failure it deletes the mapping row and returns the importer's messages. Every helper it creates
 * shares the same shop id, sub-shop id, connection and logger.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using melveFen.Classes.Auftragsimport;
using melveFen.Classes.Sync.PosOrderSteps;
using CYLATRO.Database;
using CYLATRO.Database.ResultSetReaders;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Sync.Core.Domain.Pos;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;
using CYLATRO.Wawi.Sync.Core.Extensions;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

namespace melveFen.Classes.Sync
{
    public class SyncOrderCreationService
    {
        private readonly int _shopId;
        private readonly IDatabaseConnection _connection;

        private readonly PosLogger _logger;
        /// <summary>
        /// Together with the POS order id, this keys every mapping row this class writes, deletes
        /// or queries.
        /// </summary>
        private readonly int _shopSubShopId;

        public SyncOrderCreationService(
            int shopId,
            IDatabaseConnection connection,
            PosLogger poslogger,
            int shopSubShopId)
        {
            _shopId = shopId;
            _connection = connection;
            // Modul is set on the proxy returned by CreateProxy, not on the logger passed in.
            _logger = poslogger.CreateProxy();
            _logger.Modul = typeof(SyncOrderCreationService);
            _shopSubShopId = shopSubShopId;
        }

        /// <summary>
        /// Status starts as Success. It becomes ImportedAlready on a duplicate or when the importer
        /// returns no order, and InternalError when the import or an output step fails. When an
        /// invoice number exists, the result is wrapped as a PosBestellungRechnungResult.
        /// </summary>
        public IPosResultCommand CreateOrUpdatePosAuftrag(
            OrderEntity orderEntity,
            prireTec.classes.solsaTec.cylatroBestellung? wawiAuftrag = null,
            bool createPayments = true
        )
        {
            PosBestellungResult posBestellungResult = new()
            {
                Status = EPosResultStatus.Success, ExternalOrderId = orderEntity.ExternalOrderNumber
            };

            // The duplicate check runs before any write, so a repeated call changes nothing and
            // returns at once.
            if (IsAlreadyImported(orderEntity))
            {
                posBestellungResult.Status = EPosResultStatus.ImportedAlready;
                posBestellungResult.Message = "Bestellung bereits vorhanden";
                return posBestellungResult;
            }

            PosAuftragMappingEntity? posAuftragMappingEntity = null;
            // The mapping row is written before the import without an order id and gets one after
            // a successful import. With an ExternalId of 0 or less, no row is kept, and duplicates
            // are found only by order number, date and shop.
            if (orderEntity.ExternalId > 0)
            {
                posAuftragMappingEntity = new PosAuftragMappingEntity
                {
                    PosAuftragId = orderEntity.ExternalId,
                    ShopSubShopId = _shopSubShopId
                };
                _connection.CreateOrUpdate(posAuftragMappingEntity.Yield());
            }

            PosOrderSettingsService orderSettings = new(orderEntity.Settings);


            Importer importer = new();
            // CreateOrderPayment follows the caller's flag, the same flag passed on to the mapping
            // in TrySaveOrder. CreateBill comes from the order's own settings.
            ImportOptions importOptions = new()
            {
                ImportIdenticalExternalNumber = true,
                CreateDeliveryNote = false,
                UpdateStock = true,
                CreateBill = orderSettings.CreateBill,
                AllowImportWithoutItems = true,
                ImportNegativeQuantity = true,
                CreateOrderPayment = createPayments
            };

            // The stock service receives this same booking service instance.
            var bookPositionService = new SyncBookPositionService(_shopId, _connection, _logger);
            var stockPositionService = new SyncStockPositionService(_shopId, bookPositionService, _connection, _logger);

            stockPositionService.WareneingängeBuchen(orderEntity.OrderItems, orderEntity.ExternalOrderNumber);
            if (wawiAuftrag != null)
            {
                bookPositionService.DeletePosition(orderEntity, wawiAuftrag);
            }

            // Despite its name, TrySaveOrder only builds the customer order; the importer below
            // does the saving.
            var saveOrder = TrySaveOrder(orderEntity, createPayments);
            
            if (importer.TrySaveOrder(saveOrder, importOptions))
            {
                var importedOrder = importer.Orders.FirstOrDefault();
                if (importedOrder != null)
                {
                    // The output steps and the invoice-number check use this new instance, built
                    // from the imported order's key kBestellung.
                    importedOrder = new(importedOrder.kBestellung);
                    
                    if (posAuftragMappingEntity != null)
                    {
                        posAuftragMappingEntity.AuftragId = importedOrder.kBestellung;
                        _connection.CreateOrUpdate(posAuftragMappingEntity.Yield());
                    }
                }

                // Only items with a positive ExternalId get a position mapping row linking the
                // order position key to the POS position id.
                _connection
                    .CreateOrUpdate(
                        ((IEnumerable<KeyValuePair<prireTec.classes.solsaTec.cylatroBestellpos, melveFen.Classes.Auftragsimport.Models.CustomerOrderItem>>)importer
                            .ItemsTranslationTable)
                        .Where(item => item.Value.ExternalId > 0)
                        .Select(item => new PosAuftragPositionMappingEntity
                        {
                            AuftragPositionId = item.Key.kBestellPos,
                            PosAuftragPositionId = item.Value.ExternalId,
                            ShopSubShopId = _shopSubShopId
                        }));

                // This writes each order position key back into the matching entity item, so the
                // output steps receiving orderEntity can see it. Matching takes the first item
                // with an equal positive ExternalId. If two items share ExternalId 7, only the
                // first gets a position id.
                foreach (var item in importer.ItemsTranslationTable)
                {
                    var importedOrderItem = orderEntity.OrderItems.FirstOrDefault(element => element.ExternalId > 0 && element.ExternalId == item.Value.ExternalId);
                    if (importedOrderItem != null)
                    {
                        importedOrderItem.AuftragPositionId = item.Key.kBestellPos;
                    }
                }
                
                // An exception in one step skips the later steps and sets InternalError. The
                // imported order and its mappings stay in place.
                try
                {
                    if (importedOrder != null)
                    {
                        new RoundingErrorStep(_connection, _shopId, _shopSubShopId).Run(importedOrder, orderEntity);
                        new DeliveryStep(_connection, _logger, _shopId, _shopSubShopId).Run(importedOrder, orderEntity);
                        new InvoicePrintStep(_connection, _logger, _shopId, _shopSubShopId).Run(importedOrder, orderEntity);
                        new VoucherPrintStep(_connection, _logger, _shopId, _shopSubShopId).Run(importedOrder, orderEntity);
                    }
                    else
                    {
                        // Although the importer reported success, the ImportedAlready status is
                        // used here and no output step runs.
                        posBestellungResult.Status = EPosResultStatus.ImportedAlready;
                        posBestellungResult.Message = "Bestellung " + orderEntity.ExternalOrderNumber +
                                                      " konnte nicht gefunden nach dem Import gefunden werden. Kein Ausgabeworkflow wurde ausgeführt. ";
                        _logger.Warning("Bestellung " + orderEntity.ExternalOrderNumber +
                                        " konnte nicht gefunden nach dem Import gefunden werden. Kein Ausgabeworkflow wurde ausgeführt. ");
                    }
                }
                catch (Exception e)
                {
                    posBestellungResult.Status = EPosResultStatus.InternalError;
                    posBestellungResult.Message = e.Message ?? "";
                    _logger.Debug("Error in Output-Step: Order-Entity", orderEntity);
                    _logger.Error("Error in Output-Step: " + e.Message);
                }

                // If importedOrder is null, the null-conditional yields null and the plain result
                // is returned. The wrapper carries the status set above, so it can hold an invoice
                // number together with InternalError.
                if (!string.IsNullOrEmpty(importedOrder?.Rechnung.cRechnungsNr))
                {
                    return new PosBestellungRechnungResult(posBestellungResult)
                    {
                        InvoiceNumber = importedOrder.Rechnung.cRechnungsNr
                    };
                }

                
            }
            else
            {
                // This removes the mapping row written before the import, keyed by the same POS id
                // and sub-shop.
                _connection.ExecuteNonQuery(
                    "DELETE FROM dbo.PosAuftragMapping WHERE PosAuftragId = @PosAuftragId AND ShopSubShopId = @ShopSubShopId;",
                    new
                    {
                        PosAuftragId = orderEntity.ExternalId,
                        ShopSubShopId = _shopSubShopId
                    }
                );
                posBestellungResult.Status = EPosResultStatus.InternalError;
                // Messages of all importer exceptions are joined one per line.
                posBestellungResult.Message = string.Join(Environment.NewLine,
                    importer.Exceptions.Select(item => item.Message)) ?? "";
                _logger.Debug("Error in Import: Order-Entity", orderEntity);
                _logger.Error(
                    string.Join(Environment.NewLine, importer.Exceptions.Select(item => item.Message)) ?? "");
            }

            return posBestellungResult;
        }

        /// <summary>
        /// With a positive ExternalId, only the mapping table is consulted. Otherwise the lookup
        /// falls back to existing orders by their external order number.
        /// </summary>
        private bool IsAlreadyImported(OrderEntity orderEntity)
        {
            if (orderEntity.ExternalId > 0)
            {
                var mapping = _connection.Query<PosAuftragMappingEntity>(
                    "SELECT * FROM dbo.PosAuftragMapping WHERE PosAuftragId = @PosAuftragId AND ShopSubShopId = @ShopSubShopId",
                    MissingPropertiesAction.Ignore,
                    MultipleResultSetsOption.None,
                    new IDbDataParameter[]
                    {
                        new SqlParameter("@PosAuftragId", orderEntity.ExternalId),
                        new SqlParameter("@ShopSubShopId", _shopSubShopId)
                    });
                // Any matching row counts, including one written at the start of an import that
                // has not yet received an order id.
                if (mapping.Any())
                {
                    return true;
                }

                return false;
            }
            else
            {
                // A match needs the same external order number, the same calendar day of creation
                // and the same shop. An order from the previous day with the same number is
                // therefore imported again.
                return prireTec.classes.solsaTec.cylatroBestellungList
                    .FindByInetBestellNr(orderEntity.ExternalOrderNumber)
                    .Any(
                        item => item.dErstellt.Date == orderEntity.CreationDate.Date &&
                                item.kShop == _shopId);
            }
        }

        /// <summary>
        /// This looks up an existing order by OrderNumber and passes the first match, or null if
        /// there is none, to the mapping service along with the payments flag.
        /// </summary>
        private melveFen.Classes.Auftragsimport.Models.CustomerOrder TrySaveOrder(OrderEntity orderEntity, bool createPayments)
        {
            return new SyncOrderMappingService(
                _shopId,
                _shopSubShopId,
                _connection,
                _logger
            ).MapAuftragFromOrderEntity(
                orderEntity,
                prireTec.classes.solsaTec.cylatroBestellungList.FindByBestellNr(orderEntity.OrderNumber)
                    .FirstOrDefault(),
                createPayments);
        }
    }
}
