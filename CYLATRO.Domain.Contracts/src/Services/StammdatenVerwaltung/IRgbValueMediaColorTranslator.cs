namespace CYLATRO.Domain.Contracts.Services.StammdatenVerwaltung
{
    /// <summary>
    /// Interface für den RgbValueMediaColorTranslator.
    /// </summary>
    public interface IRgbValueMediaColorTranslator : IDomainService
    {
        /// <summary>
        /// Übergibt einen ganzzahligen RGB-Wert und bekommt den Hexadezimalwert als String zurück.
        /// </summary>
        /// <param name="rgbValue">Der ganzzahlige Wert</param>
        /// <returns>Gibt den 6-stelligen Hexadezimalwert als String aus. (Ohne führenden Hashtag)</returns>
        string GetColorFromRgbValue(int rgbValue);
        
        /// <summary>
        /// Übergibt einen Hexadezimalwert als String und bekommt den RGB-Wert zurück.
        /// </summary>
        /// <param name="hexadecimalColorCode">Der Hexadezimalwert</param>
        /// <returns>Gibt den ganzzahligen Wert zurück.</returns>
        int GetRgbValueFromColor(string hexadecimalColorCode);
    }
}
