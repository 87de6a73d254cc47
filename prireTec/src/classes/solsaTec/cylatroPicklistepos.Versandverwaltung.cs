namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Position einer Pickliste, wie die Versandverwaltung sie liest: mit ihrem Auftrag.
    /// </summary>
    public partial class cylatroPicklistepos
    {
        /// <summary>Lädt die Position mit dem Schlüssel (ohne sie bleibt kPicklistePos 0).</summary>
        public cylatroPicklistepos(int kPicklistePos)
            : this()
        {
            fillFromDB(kPicklistePos);
        }

        /// <summary>Der Auftrag der Position (Verkauf.tAuftrag; sein kAuftrag ist die kBestellung der Position).</summary>
        public Verkauf.cylatroAuftrag Bestellung => new Verkauf.cylatroAuftrag(kBestellung);
    }
}
