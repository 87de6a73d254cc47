namespace prireTec.classes.solsaTec.Verkauf
{
    public partial class cylatroAuftrag
    {
        /// <summary>
        /// Wie der Auftrag aus seinem Quellauftrag entstand (Verkauf.tAuftrag.nAuftragQuelleAktion; 3: eine Splitbestellung, wie die
        /// Amazon-Bestellübernahme sie verknüpft). Keine Datei nennt die Spalte: gewählt, prireTec/sql/Verkauf.Auftrag.sql.
        /// </summary>
        public int? nAuftragQuelleAktion
        {
            get { return string.IsNullOrEmpty(get("nAuftragQuelleAktion", true)) ? (int?)null : getInt("nAuftragQuelleAktion"); }
            set { set("nAuftragQuelleAktion", value); }
        }

        /// <summary>Der Quellauftrag des Auftrags (Verkauf.tAuftrag.kAuftragQuelle; gewählt wie nAuftragQuelleAktion).</summary>
        public int? kAuftragQuelle
        {
            get { return string.IsNullOrEmpty(get("kAuftragQuelle", true)) ? (int?)null : getInt("kAuftragQuelle"); }
            set { set("kAuftragQuelle", value); }
        }
    }
}
