/*
 * Command pairing a shipping method key with a freight shipment configuration to save. Both are
 * set once in the constructor and are read-only afterwards, and the command is answered with a
 * bool.
 */
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Commands;

public class SaveFreightShipmentConfigCommand : ICommand<bool>
{
    public SaveFreightShipmentConfigCommand(VersandartKey shippingMethodId, IFreightShipmentConfig freightShipmentConfig)
    {
        this.ShippingMethodId = shippingMethodId;
        this.Model = freightShipmentConfig;
    }

    public VersandartKey ShippingMethodId { get; }

    public IFreightShipmentConfig Model { get; }
}
