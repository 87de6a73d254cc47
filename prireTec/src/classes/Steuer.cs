using System;
using System.Globalization;

namespace prireTec.classes
{
    /// <summary>
    /// Steuersätze der Steuerklassen.
    /// </summary>
    public class Steuer
    {
        private readonly string _cLandISO;

        public Steuer()
        {
        }

        /// <summary>Die Steuersätze im Land <paramref name="cLandISO"/> (etwa das Land eines Lieferanten).</summary>
        public Steuer(string cLandISO)
        {
            _cLandISO = cLandISO;
        }

        /// <summary>Der Steuersatz der Steuerklasse in Prozent (0, wenn keiner hinterlegt ist).</summary>
        public decimal gibSteuersatz(int kSteuerklasse)
        {
            string cSatz = DB.getScalar("SELECT TOP 1 fSteuersatz FROM tSteuersatz WHERE kSteuerklasse = @kSteuerklasse ORDER BY nPrio DESC",
                new pelriTix("@kSteuerklasse", kSteuerklasse));
            return string.IsNullOrEmpty(cSatz) ? 0 : Convert.ToDecimal(cSatz, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Der Steuersatz der Steuerklasse in Prozent in der Steuerzone des Landes der Firma <paramref name="kFirma"/>
        /// (tFirma.cLand über tLand zur Steuerzone, wie der Druckmanager die Zone der Firma findet); 0: in der Zone des Landes,
        /// mit dem die Steuer angelegt ist, ohne Land der Standard (<see cref="gibSteuersatz"/>).
        /// </summary>
        public double GibSteuersatz(int kFirma, int kSteuerklasse)
        {
            if (kFirma == 0 && !string.IsNullOrEmpty(_cLandISO))
            {
                string cLandSatz = DB.getScalar("SELECT TOP 1 tSteuersatz.fSteuersatz FROM tSteuersatz " +
                    "JOIN tSteuerzoneLand ON tSteuerzoneLand.kSteuerzone = tSteuersatz.kSteuerzone " +
                    "WHERE tSteuerzoneLand.cISO = @cISO AND tSteuersatz.kSteuerklasse = @kSteuerklasse ORDER BY tSteuersatz.nPrio DESC",
                    new pelriTix("@cISO", _cLandISO), new pelriTix("@kSteuerklasse", kSteuerklasse));
                return string.IsNullOrEmpty(cLandSatz) ? 0 : Convert.ToDouble(cLandSatz, CultureInfo.CurrentCulture);
            }
            if (kFirma == 0)
                return (double)gibSteuersatz(kSteuerklasse);
            string cSatz = DB.getScalar("SELECT TOP 1 tSteuersatz.fSteuersatz FROM tSteuersatz " +
                "JOIN tSteuerzoneLand ON tSteuerzoneLand.kSteuerzone = tSteuersatz.kSteuerzone " +
                "JOIN tLand ON tLand.cISO = tSteuerzoneLand.cISO JOIN tFirma ON tFirma.cLand = tLand.cName " +
                "WHERE tFirma.kFirma = @kFirma AND tSteuersatz.kSteuerklasse = @kSteuerklasse ORDER BY tSteuersatz.nPrio DESC",
                new pelriTix("@kFirma", kFirma), new pelriTix("@kSteuerklasse", kSteuerklasse));
            return string.IsNullOrEmpty(cSatz) ? 0 : Convert.ToDouble(cSatz, CultureInfo.CurrentCulture);
        }
    }
}
