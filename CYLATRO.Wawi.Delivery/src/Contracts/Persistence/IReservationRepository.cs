/*
 * Repository for pick list reservations: it reserves whole orders or single positions against
 * chosen warehouses and suppliers, reserves serial numbers, deletes pick positions by several
 * kinds of key, and reads back results and current reservations. It extends
 * ISharedConnectionRepository, so it is initialized with a user and a connection, and every method
 * also accepts an optional IDatabaseConnection. OrderOrdersByStandardMethodAsync returns the same
 * IDeliverySalesOrderPrio items that CreateReservationAsync takes, which lets plain order keys be
 * turned into prioritized input.
 */
using CYLATRO.Wawi.Delivery.Contracts.Domain;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.Warenlagerverwaltung.Core.Contracts.Domain.Models;

namespace CYLATRO.Wawi.Delivery.Contracts.Persistence;

public interface IReservationRepository : ISharedConnectionRepository
{
    /// <summary>
    /// Reserves the given serial numbers against the given pick list positions; the result is a
    /// nullable int.
    /// </summary>
    Task<int?> ReservationOfSerialnumbersAsync(
        IReadOnlyCollection<IDeliverySerialnumberPosition> seriennummern,
        IReadOnlyCollection<IDeliveryPicklistPosition> positionen,
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Reserves whole sales orders in priority order, limited by the warehouse and supplier
    /// selections and shaped by the option flags.
    /// </summary>
    Task<int?> CreateReservationAsync(
        IReadOnlyCollection<IDeliverySalesOrderPrio> positions,
        IReadOnlyCollection<IDeliveryWarehouseSelection> warehouses,
        IReadOnlyCollection<IDeliverySupplierSelection> supplierSelection,
        IDeliverySupplierStandardTypesSelection supplierStandardTypesSelection,
        PicklistReservationOptions.ReserveOrderItemOptions reserveOrderItemOptions,
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes the same selections and flags as CreateReservationAsync, but works per sales order
    /// position with optional quantities instead of per order.
    /// </summary>
    Task<int?> ChangeReservationAsync(
        IReadOnlyCollection<IDeliverySalesOrderPositions> positions,
        IReadOnlyCollection<IDeliveryWarehouseSelection> warehouses,
        IReadOnlyCollection<IDeliverySupplierSelection> supplierSelection,
        IDeliverySupplierStandardTypesSelection supplierStandardTypesSelection,
        PicklistReservationOptions.ReserveOrderItemOptions reserveOrderItemOptions,
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes the pick list key as a raw int, not as a PicklisteKey.
    /// </summary>
    Task EditPicklistAsync(
        int picklistKey,
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    Task<IReadOnlyCollection<IWarehouse>> GetActiveWarehousesAsync(
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// One of three delete paths, removing pick positions by their own keys; the next two delete by
    /// order and by order position.
    /// </summary>
    Task DeletePickPosByKeysAsync(
        IList<PicklistePosKey> pickPositions,
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    Task DeletePickPosByOrderAsync(
        IReadOnlyCollection<VerkaufAuftragKey> orderIds,
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    Task DeletePickPosByOrderPositionAsync(
        IReadOnlyCollection<VerkaufAuftragPositionKey> orderPositionIds,
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    Task<IReadOnlyCollection<IDeliverySalesOrderPrio>> OrderOrdersByStandardMethodAsync(
        IReadOnlyCollection<VerkaufAuftragKey> orderIds,
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns a result carrying success, the reserved positions and errors.
    /// </summary>
    Task<IDeliveryReservationResult> GetResultXmlBySessionIdAsync(
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    Task DeletePickPosReservationAsync(
        IReadOnlyCollection<PicklisteKey> picklistList,
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    Task<IReadOnlyCollection<IPicklistReservationEntity>> GetReservationsAsync(
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Overloaded: this pair of checks works on order keys, the pair below on specific sales order
    /// positions.
    /// </summary>
    Task<bool> CheckForBatchesAsync(
        IReadOnlyCollection<VerkaufAuftragKey> orderIds,
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    Task<bool> CheckForBillOfMaterialsAsync(
        IReadOnlyCollection<VerkaufAuftragKey> orderIds,
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    Task<bool> CheckForBatchesAsync(
        IReadOnlyCollection<IDeliverySalesOrderPositions> salesOrderPositions,
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);

    Task<bool> CheckForBillOfMaterialsAsync(
        IReadOnlyCollection<IDeliverySalesOrderPositions> salesOrderPositions,
        IDatabaseConnection? databaseConnection = null,
        CancellationToken cancellationToken = default);
}
