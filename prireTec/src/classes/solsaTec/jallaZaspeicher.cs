namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelSpeicher: eine Nummer des Artikels (ihre Art in nID), aktiv oder nicht.
    /// </summary>
    public class jallaZaspeicher : jallaZaspeicherBase
    {
        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public Nummernart nID
        {
            get { return (Nummernart)getInt("nID"); }
            set { set("nID", (int)value); }
        }

        public string cNummer
        {
            get { return get("cNummer", true); }
            set { set("cNummer", value); }
        }

        public int nAktiv
        {
            get { return getInt("nAktiv"); }
            set { set("nAktiv", value); }
        }
    }
}
