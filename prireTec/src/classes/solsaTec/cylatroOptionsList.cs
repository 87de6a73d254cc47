namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tOptions.
    /// </summary>
    public class cylatroOptionsList : cylatroObjectList<cylatroOptions>
    {
        /// <summary>
        /// Die Einstellung als Zahl gelesen (0 aus, sonst an); <paramref name="bStandard"/>, wenn es sie nicht gibt oder sie
        /// keine Zahl ist.
        /// </summary>
        public static bool GetFromDbBoolNumeric(string cKey, bool bStandard)
        {
            string cWert = DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", cKey));
            int nWert;
            return int.TryParse(cWert, out nWert) ? nWert != 0 : bStandard;
        }

        /// <summary>Die Schlüssel (cKey) der Einstellungen in tOptions.</summary>
        public static class Keys
        {
            public const string cylatroZahlungsabgleichEigenesFremdbelegnrIDPerEinstellungFestlegen = "cylatroZahlungsabgleichEigenesFremdbelegnrIDPerEinstellungFestlegen";

            public const string cylatro_zahlungsabgleich_zahlungsmethodenkommentar_hinzufuegen = "cylatro_zahlungsabgleich_zahlungsmethodenkommentar_hinzufuegen";
        }
    }
}
