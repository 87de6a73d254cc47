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

        /// <inheritdoc cref="GetFromDbBoolNumeric(string, bool)"/>
        public static bool GetFromDbBoolNumeric(Keys eKey, bool bStandard = false) => GetFromDbBoolNumeric(GetKeyDbName(eKey), bStandard);

        /// <summary>Der Schlüssel (cKey) der Einstellung in tOptions: der Name des Schlüssels.</summary>
        public static string GetKeyDbName(Keys eKey) => eKey.ToString();

        /// <summary>Die Schlüssel (cKey) der Einstellungen in tOptions.</summary>
        public enum Keys
        {
            cylatroZahlungsabgleichEigenesFremdbelegnrIDPerEinstellungFestlegen,
            cylatro_zahlungsabgleich_zahlungsmethodenkommentar_hinzufuegen,
            Wawi_SteuerverwaltungAktiv_BeispieldatenGeladen,
        }
    }
}
