/*
 * Sealed exception for a currency ISO code that matched no currency. Only the first constructor
 * fixes the German title and message; the rest forward caller text to SolvableException.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal sealed class CurrencyNotFoundException : SolvableException
{
    /// <summary>
    /// With iso "ABC" the description reads "Keine gültige Währung zur ISO 'ABC' gefunden."
    /// </summary>
    public CurrencyNotFoundException(string iso) : base("Ungültige Währung", "Keine gültige Währung zur ISO '" + iso + "' gefunden.")
    {
    }

    public CurrencyNotFoundException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public CurrencyNotFoundException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
    {
    }

    public CurrencyNotFoundException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
    {
    }

    public CurrencyNotFoundException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
