namespace CYLATRO.Shipping.Shared.Enums
{
    /// <summary>
    /// Wie ein Versandetikett auf die Seite des Druckers gebracht wird (gespeichert als Zahl: nPageScaling der
    /// Druckereinstellungen des Arbeitsplatzes); die Werte in der Reihenfolge, in der der Druckerkonfigurations-Mapper sie nennt.
    /// </summary>
    public enum CylatroShippingPageScaling
    {
        FitIfNotFit,
        FitIfTooLarge,
        FitIfTooSmall,
        None,
        RealSize
    }
}
