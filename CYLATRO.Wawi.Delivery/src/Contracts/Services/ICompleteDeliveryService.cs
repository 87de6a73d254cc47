using CYLATRO.Wawi.Delivery.Contracts.Domain;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Core.Contracts.Context;

namespace CYLATRO.Wawi.Delivery.Contracts.Services;

/// <summary>
/// Completing a delivery consumes the reservations on the given picklists.
/// </summary>
public interface ICompleteDeliveryService
{
    /// <summary>
    /// Completes the reserved delivery process for a collection of picklist IDs.
    /// </summary>
    /// <param name="picklistIds">The collection of picklist identifiers to process.</param>
    /// <param name="packages">A collection of packages to process.</param>
    /// <param name="notes">A collection of order position notes to update.</param>
    /// <param name="serialNumbers">A collection of serial numbers to assign to the delivery.</param>
    /// <returns>A result indicating the outcome of the delivery operation.</returns>
    Task<ICompleteDeliveryResult> CompleteReservedDeliveryAsync(
        IReadOnlyCollection<PicklisteKey> picklistIds,
        IReadOnlyCollection<IShippingPackage> packages,
        IReadOnlyCollection<IDeliveryPositionNotes> notes,
        IReadOnlyCollection<IDeliverySerialnumbers> serialNumbers,
        bool isPartialDelivery,
        bool createInvoice = false,
        bool invoiceForOnlySendItems = false,
        DeliveryCompleteOptions deliveryCompleteOptions = DeliveryCompleteOptions.None,
        IApplicationContext? applicationContext = null,
        CancellationToken cancellationToken = default);
}
