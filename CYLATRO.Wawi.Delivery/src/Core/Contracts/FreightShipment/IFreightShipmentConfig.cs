/*
 * Read-only view of a freight shipment setting: note, product and additional services.
 */
namespace CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;

public interface IFreightShipmentConfig
{
    public string Note { get; }

    public string Product { get; }

    public string AdditionalServices { get; }
}
