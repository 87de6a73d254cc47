namespace CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;

/// <summary>
/// Freight-shipment settings stored per shipping method.
/// </summary>
public interface IFreightShipmentConfig
{
    public string Note { get; }

    public string Product { get; }

    public string AdditionalServices { get; }

    /// <summary>
    /// True when at least one of the three texts holds a non-whitespace character; null, empty and
    /// blank values all count as absent.
    /// </summary>
    public bool HasAnyValue()
        => !string.IsNullOrWhiteSpace(this.Note)
        || !string.IsNullOrWhiteSpace(this.Product)
        || !string.IsNullOrWhiteSpace(this.AdditionalServices);
}
