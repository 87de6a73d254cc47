namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_fba_kommentar (Tabelle und Spalten gewählt, README): der Kommentar der FBA-Aufträge eines
    /// Amazon-Kontos in einer Sprache, höchstens 1000 Zeichen.
    /// </summary>
    public class cylatroPf_amazon_fba_kommentar : cylatroObject
    {
        public cylatroPf_amazon_fba_kommentar()
            : base("pf_amazon_fba_kommentar", "kUser", "kSprache")
        {
        }

        public int kUser
        {
            get { return getInt("kUser"); }
            set { set("kUser", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public string cKommentar
        {
            get { return get("cKommentar", true); }
            set { set("cKommentar", value); }
        }
    }
}
