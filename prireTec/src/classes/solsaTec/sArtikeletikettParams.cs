namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was ein Artikeletikett druckt: der Artikel, wie viele Etiketten, und was ein Wareneingang dazu gibt (sein Schlüssel,
    /// Charge, MHD, Seriennummer; 0 und leer: nichts).
    /// </summary>
    public struct sArtikeletikettParams
    {
        public sArtikeletikettParams(int kArtikel, int nAnzahl, int kWarenLagerEingang, string cChargenNr, string cMHD, string cSeriennummer)
        {
            this.kArtikel = kArtikel;
            this.nAnzahl = nAnzahl;
            this.kWarenLagerEingang = kWarenLagerEingang;
            this.cChargenNr = cChargenNr ?? "";
            this.cMHD = cMHD ?? "";
            this.cSeriennummer = cSeriennummer ?? "";
        }

        public int kArtikel { get; }
        public int nAnzahl { get; }
        public int kWarenLagerEingang { get; }
        public string cChargenNr { get; }
        public string cMHD { get; }
        public string cSeriennummer { get; }
    }
}
