using System.Data;
using System.Globalization;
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

            DataRow oLand = DB.getSingleDataRow("SELECT cISO, cName, cDeutsch FROM dbo.tLand WHERE cISO = @cISO", new pelriTix("@cISO", iso2.Trim()));
            if (oLand == null)
            {
                return null;
            }

            string cName = culture?.TwoLetterISOLanguageName == "de" && !(oLand["cDeutsch"] is System.DBNull) ? (string)oLand["cDeutsch"] : oLand["cName"] as string;
            return new Country((string)oLand["cISO"], cName);
        }
    }
}
