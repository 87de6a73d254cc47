/*
 * Reads tLand rows, either one by ISO code or all of them, and turns each into a Country through
 * ToCountry, which picks the German or the general name by culture.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using prireTec;

namespace CYLATRO.Wawi.Stammdaten.Core.Globalization
{
    /// <summary>
    /// Reads the countries from tLand: the name (cName, the one tFirma.cLand refers to), in German cDeutsch.
    /// </summary>
    public class CountryService : ICountryService
    {
        public ICountry GetCountryByIso2(string iso2, CultureInfo culture = null)
        {
            if (string.IsNullOrWhiteSpace(iso2))
            {
                return null;
            }

            // The code is trimmed first, so " DE " is looked up as "DE"; a blank code has already
            // returned null before any query.
            DataRow oLand = DB.getSingleDataRow("SELECT cISO, cName, cDeutsch FROM dbo.tLand WHERE cISO = @cISO", new pelriTix("@cISO", iso2.Trim()));
            if (oLand == null)
            {
                return null;
            }

            return ToCountry(oLand, culture);
        }

        public IEnumerable<ICountry> GetAllCountries(CultureInfo culture = null)
        {
            return DB.getDataRows("SELECT cISO, cName, cDeutsch FROM dbo.tLand").Rows.Cast<DataRow>().Select(oLand => ToCountry(oLand, culture)).ToList();
        }

        private static ICountry ToCountry(DataRow oLand, CultureInfo culture)
        {
            // With culture de-DE the language is "de", so cDeutsch wins unless it is NULL. With
            // en-US or no culture cName is used, and a NULL cName gives a null name.
            string cName = culture?.TwoLetterISOLanguageName == "de" && !(oLand["cDeutsch"] is System.DBNull) ? (string)oLand["cDeutsch"] : oLand["cName"] as string;
            return new Country((string)oLand["cISO"], cName);
        }
    }
}
