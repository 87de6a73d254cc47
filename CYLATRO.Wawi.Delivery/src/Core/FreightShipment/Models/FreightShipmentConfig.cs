using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;

namespace CYLATRO.Wawi.Delivery.Core.FreightShipment.Models;

/// <summary>
/// Freight-shipment settings of one shipping method as the settings dialog edits them; a new
/// instance holds no values.
/// </summary>
public class FreightShipmentConfig : IFreightShipmentConfig
{
    public string Note { get; set; }

    public string Product { get; set; }

    public string AdditionalServices { get; set; }
}
