namespace CYLATRO.Wawi.Druckerverwaltung.Domain.ValueObjects
{
    /// <summary>
    /// How stored printer settings fit a shipping document to the page, in the order of
    /// <see cref="CYLATRO.Shipping.Shared.Enums.CylatroShippingPageScaling"/>.
    /// </summary>
    public enum ShippingPageScalingType
    {
        FitIfNotFit,
        FitIfTooLarge,
        FitIfTooSmall,
        None,
        RealSize
    }
}
