namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Artikeletikett: der Artikel (tArtikel) mit der Zahl der Etiketten (nEtikettAnzahl) und Wareneingang, Charge, MHD und
    /// Seriennummer, die das Etikett druckt.
    /// </summary>
    public class jallaZaetikett : jallaZa
    {
        public jallaZaetikett()
        {
        }

        /// <summary>Lädt den Artikel und nimmt die Werte des Etiketts dazu.</summary>
        public jallaZaetikett(sArtikeletikettParams oParameter)
            : base(oParameter.kArtikel)
        {
            addOrSetMember("nEtikettAnzahl", oParameter.nAnzahl);
            addOrSetMember("kWarenLagerEingang", oParameter.kWarenLagerEingang);
            addOrSetMember("cEtikettCharge", oParameter.cChargenNr);
            addOrSetMember("cEtikettMHD", oParameter.cMHD);
            addOrSetMember("cEtikettSeriennummer", oParameter.cSeriennummer);
        }
    }
}
