namespace prireTec.classes.solsaTec
{
    public partial class cylatroPicklistepos
    {
        /// <summary>
        /// Die Position des Artikels zur Auftragsposition im Stand, wo es eine gibt (die erste); sonst eine neue mit Artikel,
        /// Auftragsposition und Stand, noch nicht gespeichert.
        /// </summary>
        public cylatroPicklistepos(int kArtikel, int kBestellPos, cylatroPicklisteposstatusBase.Status eStatus)
            : this()
        {
            if (!fillFromDB("SELECT TOP 1 * FROM tPicklistePos WHERE kArtikel = @kArtikel AND kBestellPos = @kBestellPos AND nStatus = @nStatus ORDER BY kPicklistePos",
                    new pelriTix("@kArtikel", kArtikel), new pelriTix("@kBestellPos", kBestellPos), new pelriTix("@nStatus", (int)eStatus)))
            {
                this.kArtikel = kArtikel;
                this.kBestellPos = kBestellPos;
                set("nStatus", (int)eStatus);
            }
        }

        /// <summary>Die Auftragsposition der Position.</summary>
        public cylatroBestellpos Bestellpos => new cylatroBestellpos(kBestellPos);
    }
}
