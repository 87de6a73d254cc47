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

        /// <summary>Listen abwechselnd weiß und grau hinterlegen (cName = 'AlternierendeFarbenListviews').</summary>
        public static bool AlternierendeFarbenListviews
        {
            get
            {
                string cWert = DB.getScalar("SELECT cValue FROM tOptions WHERE cName = @cName", new pelriTix("@cName", "AlternierendeFarbenListviews"));
                return cWert == "1" || cWert == "Y";
            }
        }
    }
}
