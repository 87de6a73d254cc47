namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelbildPlattformSeo: der Alternativtext eines Artikelbilds auf einer Plattform in einer
    /// Sprache. Keine Datei nennt die Tabelle: Name und Spalten gewählt (README, prireTec/sql/dbo.tArtikelbildPlattformSeo.sql).
    /// </summary>
    public class jallaZabildplattformseo : cylatroObject
    {
        public jallaZabildplattformseo()
            : base("tArtikelbildPlattformSeo", "kArtikelbildPlattform", "kSprache")
        {
        }

        public int kArtikelbildPlattform
        {
            get { return getInt("kArtikelbildPlattform"); }
            set { set("kArtikelbildPlattform", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public string cAlternativtext
        {
            get { return get("cAlternativtext", true); }
            set { set("cAlternativtext", value); }
        }
    }
}
