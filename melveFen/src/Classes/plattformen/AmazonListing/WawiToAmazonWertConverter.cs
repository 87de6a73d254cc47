using System;
using System.Globalization;
using System.Linq;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Converts an article's value into the form the field takes: one of the field's valid values in Amazon's spelling
    /// where the value names it in another case, a number in the flat file's form (a point before the decimals) where
    /// it is written in the user's culture.
    /// </summary>
    public class WawiToAmazonWertConverter : IWawiToAmazonWertConverter
    {
        public string Convert(string wert, AmazonItem item)
        {
            if (string.IsNullOrEmpty(wert))
            {
                return string.Empty;
            }
            var gueltig = item.GueltigeWerte.FirstOrDefault(gueltigerWert => string.Equals(gueltigerWert.Key, wert, StringComparison.OrdinalIgnoreCase));
            if (gueltig.Key != null)
            {
                return gueltig.Key;
            }
            return decimal.TryParse(wert, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal zahl)
                ? zahl.ToString(CultureInfo.InvariantCulture)
                : wert;
        }
    }
}
