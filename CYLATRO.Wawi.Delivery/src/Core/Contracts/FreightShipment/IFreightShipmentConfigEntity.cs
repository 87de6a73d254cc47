using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;

/// <summary>
/// IsNew separates configurations not yet stored from existing ones for one shipping method.
/// </summary>
public interface IFreightShipmentConfigEntity : IFreightShipmentConfig
{
    /// <summary>
    /// Gets the identifier of the shipping method.
    /// </summary>
    VersandartKey ShippingMethodId { get; }

    /// <summary>
    /// Gets a value indicating whether the configuration entity is newly created.
    /// </summary>
    bool IsNew { get; }
}
