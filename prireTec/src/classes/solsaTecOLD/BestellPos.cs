namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Eine Position einer Bestellung, wie sie der Artikelkonfigurator bearbeitet: Artikel, Menge, Preise, Rabatt und
    /// die Komponente der Konfiguratorgruppe (kKonfigitem, 0 für den konfigurierten Artikel selbst).
    /// </summary>
    public class BestellPos
    {
        public int kBestellPos;
        public int tArtikel_kArtikel;
        public string cArtNr;
        public string cString;
        public string cHinweis;
        public int nType;
        public double fAnzahl;
        public double fVKPreis;
        public double fVKNetto;
        public double fMwSt;
        public double fRabatt;
        public int kKonfigitem;
        public double nLagerbestand;

        /// <summary>Wahr, wenn die Position im Konfigurator gewählt ist.</summary>
        public bool bChecked;
    }
}
