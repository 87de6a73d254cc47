using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;

namespace CYLATRO.Wawi.Delivery.Core.FreightShipment.Models;

/// <summary>
/// The freight-shipment settings stored for one shipping method; IsNew marks settings that have no
/// row yet.
/// </summary>
public class FreightShipmentConfigEntity : FreightShipmentConfig, IFreightShipmentConfigEntity
{
    public FreightShipmentConfigEntity(VersandartKey shippingMethodId, bool isNew)
    {
        this.ShippingMethodId = shippingMethodId;
        this.IsNew = isNew;
    }

    public VersandartKey ShippingMethodId { get; }

    public bool IsNew { get; }
}
