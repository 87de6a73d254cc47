namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelBeschreibung: Name und Texte eines Artikels in einer Sprache für eine Plattform.
    /// </summary>
    public partial class jallaZabeschreibung : cylatroObject
    {
        public jallaZabeschreibung()
            : base("tArtikelBeschreibung", "kArtikel", "kSprache", "kPlattform", "kShop")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        /// <summary>Die Plattform; 1 ist die Wawi.</summary>
        public int kPlattform
        {
            get { return getInt("kPlattform"); }
            set { set("kPlattform", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        /// <summary>
        /// Die Plattform, unter der die Artikelbeschreibungen (kPlattform) für einen Auftrag der Plattform stehen. Keine Datei
        /// nennt eine Plattform, die die Beschreibungen einer anderen liest: jede liest ihre eigenen.
        /// </summary>
        public static cylatroPlattform.PlattformTyp GetPlattformTypForArtikelBeschreibung(cylatroPlattform.PlattformTyp ePlattform)
        {
            return ePlattform;
        }
    }
}
