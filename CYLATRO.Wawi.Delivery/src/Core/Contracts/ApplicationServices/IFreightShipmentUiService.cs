using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Data.Contracts.Keys;
using System.Diagnostics.CodeAnalysis;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.ApplicationServices;

/// <summary>
/// Provides functionality for managing freight shipments, including configuring and updating
/// shipment details through a user interface.
/// </summary>
[SuppressMessage("Major Code Smell", "S1133:Deprecated code should be removed")]
public interface IFreightShipmentUiService
{
    /// <summary>
    /// Opens the dialog for editing the freight shipment configuration, initialized with the specified values.
    /// </summary>
    /// <param name="initialValues">The initial freight shipment configuration values to display and edit in the dialog.</param>
    /// <param name="shipingMethodeId">The shipping method ID if applicable.</param>
    /// <param name="cancellationToken">Provides a mechanism to cancel the operation.</param>
    /// <returns>
    /// A tuple where <c>IsUpdated</c> indicates whether the configuration was updated,
    /// and <c>UpdatedValues</c> contains the updated configuration if it exists.
    /// </returns>
    Task<(bool IsUpdated, IFreightShipmentConfig? UpdatedValues)> OpenFreightShipmentConfigDialogAsync(
        IFreightShipmentConfig initialValues,
        May<VersandartKey> shipingMethodeId = default,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Opens the dialog for assigning freight packaging to a shipping method.
    /// </summary>
    /// <param name="cancellationToken">Provides a mechanism to cancel the operation.</param>
    /// <returns>
    /// A task that represents the asynchronous operation. The task result contains a boolean indicating whether the dialog was successfully opened.
    /// </returns>
    Task<bool> OpenFreightPackagingAssignmentDialogAsync(CancellationToken cancellationToken = default);
}
