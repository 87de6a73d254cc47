namespace prireTec.classes.solsaTec
{
    public partial class cylatroGutschrift
    {
        /// <summary>
        /// Der Auftrag der korrigierten Rechnung (tRechnung.tBestellung_kBestellung), bei jedem Lesen geladen; die Auszahlung per
        /// Gutschein liest, was davon überzahlt ist.
        /// </summary>
        public Verkauf.cylatroAuftrag Auftrag => new Verkauf.cylatroAuftrag(new cylatroRechnung(kRechnung ?? 0).tBestellung_kBestellung);
    }
}
