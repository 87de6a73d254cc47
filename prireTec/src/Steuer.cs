using System;
using System.Globalization;

namespace prireTec
{
    /// <summary>
    /// Steuersätze der Steuerklassen.
    /// </summary>
    public class Steuer
    {
        /// <summary>Der Steuersatz der Steuerklasse in Prozent (0, wenn keiner hinterlegt ist).</summary>
        public decimal gibSteuersatz(int kSteuerklasse)
        {
            string cSatz = DB.getScalar("SELECT TOP 1 fSteuersatz FROM tSteuersatz WHERE kSteuerklasse = @kSteuerklasse ORDER BY nPrio DESC",
                new pelriTix("@kSteuerklasse", kSteuerklasse));
            return string.IsNullOrEmpty(cSatz) ? 0 : Convert.ToDecimal(cSatz, CultureInfo.CurrentCulture);
        }
    }
}
