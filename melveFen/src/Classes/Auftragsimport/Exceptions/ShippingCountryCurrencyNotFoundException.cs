/*
 * Sealed exception for a shipping-country currency code that matched no currency. It shares the
 * title "Ungültige Währung" with CurrencyNotFoundException but is a separate type, so catching one
 * does not catch the other.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal sealed class ShippingCountryCurrencyNotFoundException : SolvableException
{
    /// <summary>
    /// With the code "XYZ" the text reads "Keine gültige Versandlandwährung zum Währungskürzel
    /// 'XYZ' gefunden."
    /// </summary>
    public ShippingCountryCurrencyNotFoundException(string currencyCode) : base("Ungültige Währung",
        "Keine gültige Versandlandwährung zum Währungskürzel '" + currencyCode + "' gefunden.")
    {
    }

    public ShippingCountryCurrencyNotFoundException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public ShippingCountryCurrencyNotFoundException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
    {
    }

    public ShippingCountryCurrencyNotFoundException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
    {
    }

    public ShippingCountryCurrencyNotFoundException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
