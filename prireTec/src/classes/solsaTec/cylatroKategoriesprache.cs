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
    }
}
