using System;
using System.Data;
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
        /// Der Satz der Standardsteuerklasse (tSteuerklasse.nStandard = 1) in Prozent, im Land dieser Steuer (so der Dropshipping-Dialog
        /// für die Positionen beim Lieferanten), ohne Land der Standard.
        /// </summary>
        public double gibStdSteuersatz()
        {
            int kSteuerklasse = DB.getScalar<int>("SELECT ISNULL(MIN(kSteuerklasse), 0) FROM tSteuerklasse WHERE nStandard = 1");
            return GibSteuersatz(0, kSteuerklasse);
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

        /// <summary>
        /// Die Steuer eines Verkaufs der Firma <paramref name="kFirma"/> aus dem Versandland <paramref name="cVersandlandISO"/>
        /// (ohne: dem Land der Firma) an die Lieferadresse in <paramref name="cISO"/> (<paramref name="cBundesland"/>): in ein
        /// anderes Land außerhalb der EU steuerfrei, in ein anderes EU-Land an einen Kunden mit Umsatzsteuer-ID als
        /// innergemeinschaftliche Lieferung, beides zu 0 %; sonst der Satz der Steuerklasse in der Steuerzone der Firma, die
        /// das Land (und Bundesland) hält, die des Versandlands zuerst.
        /// </summary>
        public static SteuerErgebnis GetSteuersatz(int kFirma, string cVersandlandISO, int kKunde, string cISO, string cBundesland, int kSteuerklasse)
        {
            return GetSteuersatz(kFirma, cVersandlandISO, DB.getScalar("SELECT cUSTID FROM tKunde WHERE kKunde = @kKunde", new pelriTix("@kKunde", kKunde)),
                cISO, cBundesland, kSteuerklasse);
        }

        /// <summary>Wie oben, für einen Kunden mit der Umsatzsteuer-ID <paramref name="cUstIdKunde"/> (leer: ohne).</summary>
        public static SteuerErgebnis GetSteuersatz(int kFirma, string cVersandlandISO, string cUstIdKunde, string cISO, string cBundesland, int kSteuerklasse)
        {
            DataRow oFirma = DB.getSingleDataRow("SELECT tLand.cISO, tFirma.cUSTID FROM tFirma LEFT JOIN tLand ON tLand.cName = tFirma.cLand WHERE tFirma.kFirma = @kFirma",
                new pelriTix("@kFirma", kFirma));
            string cAbgangsland = !string.IsNullOrEmpty(cVersandlandISO) ? cVersandlandISO : oFirma?["cISO"] as string ?? "";
            string cZielland = !string.IsNullOrEmpty(cISO) ? cISO : cAbgangsland;
            var oErgebnis = new SteuerErgebnis { UstId = oFirma?["cUSTID"] as string ?? "" };
            if (!string.Equals(cZielland, cAbgangsland, StringComparison.OrdinalIgnoreCase))
            {
                if (DB.getScalar("SELECT nEU FROM tLand WHERE cISO = @cISO", new pelriTix("@cISO", cZielland)) != "1")
                {
                    oErgebnis.Steuerkennzeichen = 20;
                    return oErgebnis;
                }
                if (!string.IsNullOrWhiteSpace(cUstIdKunde))
                {
                    oErgebnis.Steuerkennzeichen = 10;
                    return oErgebnis;
                }
            }
            string cSatz = DB.getScalar("SELECT TOP 1 tSteuersatz.fSteuersatz FROM tSteuersatz " +
                "JOIN tSteuerzone ON tSteuerzone.kSteuerzone = tSteuersatz.kSteuerzone " +
                "JOIN tSteuerzoneLand ON tSteuerzoneLand.kSteuerzone = tSteuerzone.kSteuerzone " +
                "WHERE tSteuerzone.kFirma = @kFirma AND tSteuerzoneLand.cISO = @cISO AND tSteuersatz.kSteuerklasse = @kSteuerklasse " +
                "AND (ISNULL(tSteuerzoneLand.cBundesland, '') = '' OR tSteuerzoneLand.cBundesland = @cBundesland) " +
                "ORDER BY CASE WHEN tSteuerzone.cAbgangslandISO = @cAbgangslandISO THEN 0 ELSE 1 END, tSteuersatz.nPrio DESC",
                new pelriTix("@kFirma", kFirma), new pelriTix("@cISO", cZielland), new pelriTix("@kSteuerklasse", kSteuerklasse),
                new pelriTix("@cBundesland", cBundesland ?? ""), new pelriTix("@cAbgangslandISO", cAbgangsland));
            oErgebnis.Steuersatz = string.IsNullOrEmpty(cSatz) ? 0 : Convert.ToDouble(cSatz, CultureInfo.CurrentCulture);
            return oErgebnis;
        }
    }
}
