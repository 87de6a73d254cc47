namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBestellstueckliste: eine Komponente der Stückliste einer Auftragsposition (kBestellpos), wie das
    /// Lieferscheinfenster sie liest (kBestellPosFrei, kArtikel, nSort, nMHDBetrag, nChargeBetrag, cLieferant). Der Schlüssel
    /// steht in keiner Datei und ist gewählt.
    /// </summary>
    public class cylatroBestellstueckliste : cylatroObject
    {
        public cylatroBestellstueckliste()
            : base("tBestellstueckliste", "kBestellstueckliste")
        {
        }

        /// <summary>Der Artikel der Komponente.</summary>
        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>Die Menge der Komponente je Stück der Position.</summary>
        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }

        /// <summary>Der Artikel der Komponente, geladen.</summary>
        public jallaZa Artikel => new jallaZa(kArtikel);
    }
}
