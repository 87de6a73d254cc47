using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;

/// <summary>
/// Persists one freight shipment config per shipping method, keyed by VersandartKey. Each method
/// takes an optional existing database connection. Callers can pass one to run the call on that
/// connection.
/// </summary>
public interface IFreightShipmentRepository
{
    /// <summary>
    /// Saves or updates the given FreightShipment config.
    /// </summary>
    Task SaveAsync(IFreightShipmentConfigEntity entity, IDatabaseConnection? connection = null, CancellationToken cancellationToken = default);

    /// <summary>
    /// Loads the FreightShipment config for the given shipping method.
    /// </summary>
    Task<IFreightShipmentConfigEntity?> LoadAsync(VersandartKey shippingMethodId, IDatabaseConnection? connection = null, CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes the FreightShipment config for the given shipping method.
    /// </summary>
    Task DeleteAsync(VersandartKey shippingMethodId, IDatabaseConnection? connection = null, CancellationToken cancellationToken = default);
}
