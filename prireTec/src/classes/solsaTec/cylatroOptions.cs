namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tOptions.
    /// </summary>
    public partial class cylatroOptions : cylatroObject
    {
        public cylatroOptions()
            : base("tOptions", "kOption")
        {
        }

        /// <summary>Wahr, wenn die Umstellung der Bestände auf die Warenlager abgeschlossen ist (cName = 'MigrationErfolgreich', cValue = '1').</summary>
        public static bool MigrationErfolgreich
        {
            get { return DB.getScalar("SELECT cValue FROM tOptions WHERE cName = @cName", new pelriTix("@cName", "MigrationErfolgreich")) == "1"; }
            set
            {
                DB.executeCommandSQL("UPDATE tOptions SET cValue = @cValue WHERE cName = @cName; IF @@ROWCOUNT = 0 INSERT INTO tOptions (cName, cValue) VALUES (@cName, @cValue)",
                    new pelriTix("@cName", "MigrationErfolgreich"), new pelriTix("@cValue", value ? "1" : "0"));
            }
        }

        /// <summary>Wahr, wenn Pick-by-Light eingeschaltet ist (cName = 'PickByLight', cValue = '1').</summary>
        public static bool PickByLight
        {
            get { return DB.getScalar("SELECT cValue FROM tOptions WHERE cName = @cName", new pelriTix("@cName", "PickByLight")) == "1"; }
        }

        public string cValue
        {
            get { return get("cValue", true); }
            set { set("cValue", value); }
        }

        /// <summary>Die eingetragenen CSS-Dateien (cName = 'CSSFile').</summary>
        public static cylatroOptionsList CSSFiles
        {
            get
            {
                var lOptionen = new cylatroOptionsList();
                lOptionen.fillListFromDB("SELECT * FROM tOptions WHERE cName = @cName", true, new pelriTix("@cName", "CSSFile"));
                return lOptionen;
            }
        }

        /// <summary>Basisadresse der Dateien (cName = 'BaseUrl').</summary>
        public static string BaseUrl => DB.getScalar("SELECT cValue FROM tOptions WHERE cName = @cName", new pelriTix("@cName", "BaseUrl"));

        private static bool? bAlternierendeFarbenListviews;

        /// <summary>
        /// Listen abwechselnd weiß und grau hinterlegen (cName = 'AlternierendeFarbenListviews'); beim ersten
        /// Lesen aus der Datenbank geladen, bis die Anmeldung oder die Einstellungen ihn setzen.
        /// </summary>
        public static bool AlternierendeFarbenListviews
        {
            get
            {
                if (bAlternierendeFarbenListviews == null)
                {
                    string cWert = DB.getScalar("SELECT cValue FROM tOptions WHERE cName = @cName", new pelriTix("@cName", "AlternierendeFarbenListviews"));
                    bAlternierendeFarbenListviews = cWert == "1" || cWert == "Y";
                }
                return bAlternierendeFarbenListviews.Value;
            }
            set { bAlternierendeFarbenListviews = value; }
        }
    

        public string cKey
        {
            get { return get("cKey", true); }
            set { set("cKey", value); }
        }
    }
}
