namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Zeile der Sicht vBestellungLieferInfoProLager: wie weit ein Auftrag aus einem Lager lieferbar ist.
    /// </summary>
    public class cylatroVbestellunglieferinfoprolager : cylatroObject
    {
        public cylatroVbestellunglieferinfoprolager()
            : base("vBestellungLieferInfoProLager", "kBestellung", "kWarenlager")
        {
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        public int kWarenlager
        {
            get { return getInt("kWarenlager"); }
            set { set("kWarenlager", value); }
        }

        /// <summary>Wie weit der Auftrag aus dem eigenen Bestand des Lagers lieferbar ist (0: nicht, 1: teilweise, 2: ganz).</summary>
        public int nLieferbarEigen
        {
            get { return getInt("nLieferbarEigen"); }
            set { set("nLieferbarEigen", value); }
        }
    }
}
