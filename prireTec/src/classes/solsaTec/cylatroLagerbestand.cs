namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLagerbestand: der Bestand eines Artikels über alle Lager (fLagerbestand) und der davon reservierte
    /// (fReserviert), wie das Lieferscheinfenster sie zu einer Position zeigt.
    /// </summary>
    public class cylatroLagerbestand : cylatroObject
    {
        public cylatroLagerbestand()
            : base("tLagerbestand", "kArtikel")
        {
        }

        /// <summary>Lädt den Bestand des Artikels.</summary>
        public cylatroLagerbestand(int kArtikel)
            : this()
        {
            fillFromDB(kArtikel);
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public double fLagerbestand
        {
            get { return getDouble("fLagerbestand"); }
            set { set("fLagerbestand", value); }
        }

        public double fReserviert
        {
            get { return getDouble("fReserviert"); }
            set { set("fReserviert", value); }
        }
    }
}
