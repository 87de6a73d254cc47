namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tKategorieSprache: der Name einer Kategorie in einer Sprache.
    /// </summary>
    public partial class cylatroKategoriesprache : cylatroObject
    {
        public cylatroKategoriesprache()
            : base("tKategorieSprache", "kKategorie", "kSprache")
        {
        }

        public int kKategorie
        {
            get { return getInt("kKategorie"); }
            set { set("kKategorie", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        public string cTitleTag
        {
            get { return get("cTitleTag", true); }
            set { set("cTitleTag", value); }
        }

        /// <summary>
        /// Legt der Kategorie für jede verwendete Sprache außer der Standardsprache, in der sie noch keinen Eintrag hat,
        /// einen leeren an.
        /// </summary>
        public static void insertMissingLanguageUsedNonStandard(int kKategorie)
        {
            DB.executeCommandSQL(@"INSERT INTO tKategorieSprache (kKategorie, kSprache, cName, cBeschreibung, cTitleTag)
                SELECT @kKategorie, tSpracheUsed.kSprache, '', '', ''
                FROM tSpracheUsed
                WHERE tSpracheUsed.nStandard = 0
                    AND NOT EXISTS (SELECT 1 FROM tKategorieSprache
                        WHERE tKategorieSprache.kKategorie = @kKategorie AND tKategorieSprache.kSprache = tSpracheUsed.kSprache)",
                new pelriTix("@kKategorie", kKategorie));
        }
    }
}
