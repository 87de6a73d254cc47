namespace prireTec.classes
{
    /// <summary>
    /// Die globalen Einstellungen der Wawi aus tOptions (cKey, cValue), bei jedem Lesen aus der Datenbank.
    /// </summary>
    public static class GlobalOptions
    {
        /// <summary>Wahr, wenn Eingangsrechnungen genutzt werden (cKey = 'EingangsrechnungNutzen').</summary>
        public static bool EingangsrechnungNutzen => IstAn("EingangsrechnungNutzen");

        /// <summary>Wahr, wenn der Wareneingang die Lieferzeiten der Lieferantenartikel pflegt (cKey = 'LieferzeitenAutoPflegen').</summary>
        public static bool LieferzeitenAutoPflegen => IstAn("LieferzeitenAutoPflegen");

        /// <summary>Über wie viele Tage zurück die Lieferzeiten gemittelt werden (cKey = 'LieferzeitenTage').</summary>
        public static int LiefAutoTage
        {
            get
            {
                int nTage;
                return int.TryParse(Wert("LieferzeitenTage"), out nTage) ? nTage : 0;
            }
        }

        /// <summary>Wahr, solange die FBA-Rechnungskorrektur läuft (cKey = 'FbaRechnungskorrektur').</summary>
        public static bool FbaRechnungskorrektur
        {
            get => IstAn("FbaRechnungskorrektur");
            set => DB.executeCommandSQL("UPDATE tOptions SET cValue = @cValue WHERE cKey = @cKey; IF @@ROWCOUNT = 0 INSERT INTO tOptions (cKey, cValue) VALUES (@cKey, @cValue)",
                new pelriTix("@cKey", "FbaRechnungskorrektur"), new pelriTix("@cValue", value ? "1" : "0"));
        }

        /// <summary>Wahr, wenn die Meldungen nach einem Update im Debug-Modus gezeigt werden (cKey = 'SkipMeldungsframework').</summary>
        public static bool SkipMeldungsframework => IstAn("SkipMeldungsframework");

        private static string Wert(string cName)
        {
            return DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", cName));
        }

        private static bool IstAn(string cName)
        {
            string cWert = Wert(cName);
            return cWert == "Y" || cWert == "1";
        }
    }
}
