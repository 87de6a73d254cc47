using System.Globalization;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Common
{
    /// <summary>
    /// Betragsformatierung mit Währungssymbol.
    /// </summary>
    internal static class CurrencyTools
    {
        /// <summary>
        /// Formats the amount with two decimals in the current culture, followed by the symbol of
        /// the ISO currency (the ISO code itself where no culture knows the currency).
        /// </summary>
        public static string FormatWithCurrency(decimal betrag, string waehrungIso)
        {
            var symbol = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Select(culture => new RegionInfo(culture.Name))
                .FirstOrDefault(region => string.Equals(region.ISOCurrencySymbol, waehrungIso, System.StringComparison.OrdinalIgnoreCase))
                ?.CurrencySymbol ?? waehrungIso;

            return $"{betrag.ToString("N2", CultureInfo.CurrentCulture)} {symbol}".TrimEnd();
        }
    }
}
