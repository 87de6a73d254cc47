namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Was der Umlagerungseditor am Auftrag liest, mit dem eine Umlagerung ihr Quelllager verlässt.
    /// </summary>
    public partial class cylatroAuftrag
    {
        /// <summary>Der Rückhaltegrund des Auftrags (0: keiner); ein zwischengespeicherter Umlagerungsauftrag wird so zurückgehalten.</summary>
        public int kRueckhaltegrund
        {
            get { return getInt("kRueckhaltegrund"); }
            set { set("kRueckhaltegrund", value); }
        }
    }
}
