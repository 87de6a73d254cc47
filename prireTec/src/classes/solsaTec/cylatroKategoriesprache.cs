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

        /// <summary>Der Shop, für den die Texte gelten (0: für alle).</summary>
        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        /// <summary>1 für die Texte der Wawi, 2 für die eines Shops.</summary>
        public int kPlattform
        {
            get { return getInt("kPlattform"); }
            set { set("kPlattform", value); }
        }

        public string cMetaDescription
        {
            get { return get("cMetaDescription", true); }
            set { set("cMetaDescription", value); }
        }

        public string cMetaKeywords
        {
            get { return get("cMetaKeywords", true); }
            set { set("cMetaKeywords", value); }
        }

        public string cUrlPfad
        {
            get { return get("cUrlPfad", true); }
            set { set("cUrlPfad", value); }
        }

        /// <summary>Die Kategorie dieser Texte; gesetzt übernimmt sie ihren Schlüssel.</summary>
        public cylatroKategorie Kategorie
        {
            get { return new cylatroKategorie(kKategorie); }
            set { kKategorie = value?.kKategorie ?? 0; }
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
