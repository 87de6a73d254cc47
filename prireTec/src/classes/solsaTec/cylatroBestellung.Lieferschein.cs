namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was das Lieferscheinfenster (melveFen LieferscheinGUI) und sein Dropshipping-Dialog vom Auftrag lesen: den gewählten
    /// Versanddienstleister, die Versandart und ob er per Nachnahme geht. Keine Datei hält diese Glieder.
    /// </summary>
    public partial class cylatroBestellung
    {
        /// <summary>Der Versanddienstleister (tLogistik), der dem Auftrag zugeordnet ist (Spalte kLogistik, gewählt); 0 ohne.</summary>
        public int kLogistik
        {
            get { return getInt("kLogistik"); }
            set { set("kLogistik", value); }
        }

        /// <summary>Die Versandart des Auftrags.</summary>
        public cylatroVersandart Versandart => new cylatroVersandart(tVersandArt_kVersandArt);

        /// <summary>Wahr, wenn der Auftrag eine Nachnahmegebühr trägt (eine Position des Typs 8, wie die Statistik tbestellpos.nType zählt).</summary>
        public bool IstVersandartNachnahme => DB.getScalar<int>(
            "SELECT COUNT(*) FROM tbestellpos WHERE tBestellung_kBestellung = @kBestellung AND nType = 8",
            new pelriTix("@kBestellung", kBestellung)) > 0;
    }
}
