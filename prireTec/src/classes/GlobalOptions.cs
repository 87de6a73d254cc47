namespace prireTec.classes
{
    /// <summary>
    /// Die globalen Einstellungen der Wawi aus tOptions (cName, cValue), bei jedem Lesen aus der Datenbank.
    /// </summary>
    public static class GlobalOptions
    {
        /// <summary>Wahr, wenn Eingangsrechnungen genutzt werden (cName = 'EingangsrechnungNutzen').</summary>
        public static bool EingangsrechnungNutzen => IstAn("EingangsrechnungNutzen");

        /// <summary>Wahr, wenn der Wareneingang die Lieferzeiten der Lieferantenartikel pflegt (cName = 'LieferzeitenAutoPflegen').</summary>
        public static bool LieferzeitenAutoPflegen => IstAn("LieferzeitenAutoPflegen");

        /// <summary>Über wie viele Tage zurück die Lieferzeiten gemittelt werden (cName = 'LieferzeitenTage').</summary>
        public static int LiefAutoTage
        {
            get
            {
                int nTage;
                return int.TryParse(Wert("LieferzeitenTage"), out nTage) ? nTage : 0;
            }
        }

        /// <summary>Wahr, solange die FBA-Rechnungskorrektur läuft (cName = 'FbaRechnungskorrektur').</summary>
        public static bool FbaRechnungskorrektur
        {
            get => IstAn("FbaRechnungskorrektur");
            set => DB.executeCommandSQL("UPDATE tOptions SET cValue = @cValue WHERE cName = @cName; IF @@ROWCOUNT = 0 INSERT INTO tOptions (cName, cValue) VALUES (@cName, @cValue)",
                new pelriTix("@cName", "FbaRechnungskorrektur"), new pelriTix("@cValue", value ? "1" : "0"));
        }

        /// <summary>Wahr, wenn die Meldungen nach einem Update im Debug-Modus gezeigt werden (cName = 'SkipMeldungsframework').</summary>
        public static bool SkipMeldungsframework => IstAn("SkipMeldungsframework");

        private static string Wert(string cName)
        {
            return DB.getScalar("SELECT cValue FROM tOptions WHERE cName = @cName", new pelriTix("@cName", cName));
        }

        private static bool IstAn(string cName)
        {
            string cWert = Wert(cName);
            return cWert == "Y" || cWert == "1";
        }
    }
}
