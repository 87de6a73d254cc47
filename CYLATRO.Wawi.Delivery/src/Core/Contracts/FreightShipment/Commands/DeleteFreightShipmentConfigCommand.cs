/*
 * Command naming the shipping method whose freight shipment configuration is deleted. The key is
 * fixed by the constructor, and the result is a bool.
 */
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Commands;

public class DeleteFreightShipmentConfigCommand : ICommand<bool>
{
    public DeleteFreightShipmentConfigCommand(VersandartKey shippingMethodId)
    {
        this.ShippingMethodId = shippingMethodId;
    }

    public VersandartKey ShippingMethodId { get; }
}
