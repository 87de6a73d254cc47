namespace prireTec.classes.solsaTec
{
    public partial class cylatroPicklistepos
    {
        /// <summary>Eine neue Position des Artikels zur Auftragsposition im Stand, noch nicht gespeichert.</summary>
        public cylatroPicklistepos(int kArtikel, int kBestellPos, cylatroPicklisteposstatusBase.Status eStatus)
            : this()
        {
            this.kArtikel = kArtikel;
            this.kBestellPos = kBestellPos;
            set("nStatus", (int)eStatus);
        }

        /// <summary>Die Auftragsposition der Position.</summary>
        public cylatroBestellpos Bestellpos => new cylatroBestellpos(kBestellPos);
    }
}
