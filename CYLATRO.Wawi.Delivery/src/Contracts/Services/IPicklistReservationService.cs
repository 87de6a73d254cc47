/*
 * Service-level reservation API: create reservations for orders, reassign them per sales order
 * position, cancel them by pick list, and list the current reservations. Every call takes an
 * optional application context and a cancellation token, and create and reassign report through an
 * IDeliveryReservationResult with success, reserved positions and errors.
 */
using CYLATRO.Wawi.Delivery.Contracts.Domain;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Core.Contracts.Context;

// ReSharper disable ArrangeObjectCreationWhenTypeNotEvident

namespace CYLATRO.Wawi.Delivery.Contracts.Services;

public interface IPicklistReservationService
{
    /// <summary>
    /// Takes plain order keys, while the repository's CreateReservationAsync takes prioritized
    /// orders; the option flags and the standard supplier types also come in the opposite order to
    /// the repository's parameters.
    /// </summary>
    Task<IDeliveryReservationResult> CreateReservationAsync(
        IReadOnlyCollection<VerkaufAuftragKey> orderIds,
        IReadOnlyCollection<IDeliveryWarehouseSelection> warehouseSelection,
        IReadOnlyCollection<IDeliverySupplierSelection> supplierSelection,
        PicklistReservationOptions.ReserveOrderItemOptions reserveOrderItemOptions,
        IDeliverySupplierStandardTypesSelection supplierStandardTypesSelection,
        IApplicationContext? applicationContext = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Works per sales order position with optional quantities; as with create, the flags precede
    /// the standard supplier types, unlike in the repository.
    /// </summary>
    Task<IDeliveryReservationResult> ReassignReservationAsync(
        IReadOnlyCollection<IDeliverySalesOrderPositions> salesOrderPositions,
        IReadOnlyCollection<IDeliveryWarehouseSelection> warehouses,
        IReadOnlyCollection<IDeliverySupplierSelection> suppliers,
        PicklistReservationOptions.ReserveOrderItemOptions reserveOrderItemOptions,
        IDeliverySupplierStandardTypesSelection supplierStandardTypesSelection,
        IApplicationContext? applicationContext = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Cancels the reservations of the given pick lists; the result carries a success flag and
    /// errors.
    /// </summary>
    Task<IDeliveryCancelReservationResult> CancelReservationAsync(
        IReadOnlyCollection<PicklisteKey> picklistIds,
        IApplicationContext? applicationContext = null,
        CancellationToken cancellationToken = default);

    Task<IReadOnlyCollection<IPicklistReservationEntity>> GetReservationsAsync(
        IApplicationContext? applicationContext = null,
        CancellationToken cancellationToken = default);
}
