namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tConnectorStuecklisteTemp: eine Stückliste (Vater im Shop, ihr Schlüssel) oder eine ihrer Komponenten (kArtikelKind, fAnzahl), die der Connector-Abgleich vormerkt, bis alle Artikel gespeichert sind.
    /// </summary>
    public class cylatroConnectorstuecklistetemp : cylatroObject
    {
        public cylatroConnectorstuecklistetemp()
            : base("tConnectorStuecklisteTemp", "cVaterID", "kStueckliste", "kArtikelKind")
        {
        }

        public string cVaterID
        {
            get { return get("cVaterID", true); }
            set { set("cVaterID", value); }
        }

        public int kStueckliste
        {
            get { return getInt("kStueckliste"); }
            set { set("kStueckliste", value); }
        }

        public int kArtikelKind
        {
            get { return getInt("kArtikelKind"); }
            set { set("kArtikelKind", value); }
        }

        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }
    }
}
