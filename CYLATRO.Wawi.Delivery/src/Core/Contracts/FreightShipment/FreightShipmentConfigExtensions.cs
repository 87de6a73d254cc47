namespace CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;

/// <summary>
/// HasAnyValue of IFreightShipmentConfig, as an extension because net48 has no default interface members.
/// </summary>
public static class FreightShipmentConfigExtensions
{
    /// <summary>
    /// True when at least one of the three texts holds a non-whitespace character; null, empty and
    /// blank values all count as absent.
    /// </summary>
    public static bool HasAnyValue(this IFreightShipmentConfig config)
        => !string.IsNullOrWhiteSpace(config.Note)
        || !string.IsNullOrWhiteSpace(config.Product)
        || !string.IsNullOrWhiteSpace(config.AdditionalServices);
}
