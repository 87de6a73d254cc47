/*
 * Enumerates sections of the settings file; members take implicit values 0 to 3 in declaration
 * order.
 */
namespace lanvaFen
{
    /// <summary>Bereich der Einstellungsdatei.</summary>
    public enum NodePath
    {
        /// <summary>
        /// Value 0, so an unset NodePath means this section.
        /// </summary>
        Settings,
        ShortKeys,
        CylatroShippingPrinter,
        CylatroAmazonPrimePrinter
    }
}
