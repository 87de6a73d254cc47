namespace prireTec.Templates.Filter
{
    /// <summary>
    /// Trennt eine Straßenangabe in Straßenname und Hausnummer.
    /// </summary>
    public interface IStreetStringSeparator
    {
        /// <summary>
        /// Liefert true, wenn die Angabe eine Hausnummer enthält; <paramref name="street"/> ist dann der Straßenname ohne sie.
        /// </summary>
        bool TrySeparate(string value, out string street, out string houseNumber);
    }
}
