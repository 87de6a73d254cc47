using System;
using System.Globalization;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using prireTec;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Steuern
{
    /// <summary>
    /// The tax of a sale from the company's home country: the tax zone of the company (tSteuerzone) that holds the
    /// company's country (tSteuerzoneLand), and the rates of the tax classes in it (tSteuersatz, highest priority first).
    /// </summary>
    public class Steuerermittlung : ISteuerermittlung
    {
        private readonly Lazy<int> _kSteuerzone;

        public Steuerermittlung(int kFirma)
        {
            _kSteuerzone = new Lazy<int>(() =>
            {
                string cZone = DB.getScalar("SELECT TOP 1 z.kSteuerzone FROM tSteuerzone z " +
                    "JOIN tSteuerzoneLand zl ON zl.kSteuerzone = z.kSteuerzone " +
                    "JOIN tLand l ON l.cISO = zl.cISO " +
                    "JOIN tFirma f ON f.kFirma = z.kFirma AND f.cLand = l.cName " +
                    "WHERE z.kFirma = @kFirma ORDER BY z.kSteuerzone",
                    new pelriTix("@kFirma", kFirma));
                return string.IsNullOrEmpty(cZone) ? 0 : Convert.ToInt32(cZone, CultureInfo.InvariantCulture);
            });
        }

        public decimal? GetSteuersatzOnly(SteuerklasseKey steuerklasse)
        {
            string cSatz = DB.getScalar("SELECT TOP 1 fSteuersatz FROM tSteuersatz WHERE kSteuerzone = @kSteuerzone AND kSteuerklasse = @kSteuerklasse ORDER BY nPrio DESC",
                new pelriTix("@kSteuerzone", _kSteuerzone.Value), new pelriTix("@kSteuerklasse", steuerklasse?.kSteuerklasse ?? 0));
            return string.IsNullOrEmpty(cSatz) ? (decimal?)null : Convert.ToDecimal(cSatz, CultureInfo.CurrentCulture);
        }

        public SteuerklasseKey GetSteuerklasseForNewArtikel(decimal steuersatz)
        {
            string cKlasse = DB.getScalar("SELECT TOP 1 k.kSteuerklasse FROM tSteuerklasse k " +
                "LEFT JOIN tSteuersatz s ON s.kSteuerklasse = k.kSteuerklasse AND s.kSteuerzone = @kSteuerzone AND s.fSteuersatz = @fSteuersatz " +
                "ORDER BY CASE WHEN s.kSteuersatz IS NULL THEN 1 ELSE 0 END, k.nStandard DESC, k.kSteuerklasse",
                new pelriTix("@kSteuerzone", _kSteuerzone.Value), new pelriTix("@fSteuersatz", steuersatz));
            return new SteuerklasseKey(string.IsNullOrEmpty(cKlasse) ? 0 : Convert.ToInt32(cKlasse, CultureInfo.InvariantCulture));
        }
    }
}
