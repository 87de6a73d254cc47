namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tAttribut: ein Attribut oder ein eigenes Feld (nIstFreifeld) eines Artikels, einer Kategorie,
    /// eines Kunden, eines Auftrags oder einer Firma.
    /// </summary>
    public class cylatroAttributBase : cylatroObject
    {
        /// <summary>
        /// Wozu das Attribut gehört (tAttribut.nBezugstyp; die Werte 0, 1, 3, 4 und 5 nennen die Abfragen der eigenen Felder).
        /// </summary>
        public enum Bezugstyp
        {
            Artikel = 0,
            Kategorie = 1,
            mArtikel = 2,
            Kunde = 3,
            Auftrag = 4,
            Firma = 5,
            Auftragsposition = 6,
        }

        /// <summary>
        /// Wo das Attribut ausgegeben wird (tAttribut.nAusgabeweg).
        /// </summary>
        public enum AttributAusgabeweg
        {
            Sektion = 0,
            Freifelder = 1,
            Eingabe = 2,
            NichtOrdern = 3,
        }

        public cylatroAttributBase()
            : base("tAttribut", "kAttribut")
        {
        }

        public int kAttribut
        {
            get { return getInt("kAttribut"); }
            set { set("kAttribut", value); }
        }

        public int nIstFreifeld
        {
            get { return getInt("nIstFreifeld"); }
            set { set("nIstFreifeld", value); }
        }

        public int nIstStandard
        {
            get { return getInt("nIstStandard"); }
            set { set("nIstStandard", value); }
        }

        public int nIstMehrsprachig
        {
            get { return getInt("nIstMehrsprachig"); }
            set { set("nIstMehrsprachig", value); }
        }

        public int nSortierung
        {
            get { return getInt("nSortierung"); }
            set { set("nSortierung", value); }
        }

        public int kFeldTyp
        {
            get { return getInt("kFeldTyp"); }
            set { set("kFeldTyp", value); }
        }

        public string cGruppeName
        {
            get { return get("cGruppeName", true); }
            set { set("cGruppeName", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        public Bezugstyp nBezugstyp
        {
            get { return (Bezugstyp)getInt("nBezugstyp"); }
            set { set("nBezugstyp", (int)value); }
        }

        public AttributAusgabeweg nAusgabeweg
        {
            get { return (AttributAusgabeweg)getInt("nAusgabeweg"); }
            set { set("nAusgabeweg", (int)value); }
        }

        /// <summary>Das Feld gilt auch für Artikel ohne Warengruppe.</summary>
        public bool nAktivFuerArtikelOhneWarengruppe
        {
            get { return getInt("nAktivFuerArtikelOhneWarengruppe") != 0; }
            set { set("nAktivFuerArtikelOhneWarengruppe", value ? 1 : 0); }
        }
    }
}
