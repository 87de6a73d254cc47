namespace prireTec.classes.solsaTec
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tSpracheUsed")]
    public partial class cylatroSpracheused
    {
        /// <summary>Lädt die Standardsprache (nStandard = 1).</summary>
        public bool fillWithStandardLanguage()
        {
            return fillFromDB("SELECT TOP 1 * FROM tSpracheUsed WHERE nStandard = 1");
        }

        /// <summary>Der Schlüssel der Standardsprache; 0, wenn keine gesetzt ist.</summary>
        public static int getStdSprache()
        {
            var oSprache = new cylatroSpracheused();
            oSprache.fillWithStandardLanguage();
            return oSprache.kSprache;
        }

        /// <summary>Der Name der Sprache.</summary>
        public string Name => cNameDeu;
    }
}
