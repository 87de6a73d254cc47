namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Meldung eines Update-Skripts aus dbo.tUpdateLog.
    /// </summary>
    public class cylatroUpdatelog
    {
        public int kUpdateLog { get; set; }

        /// <summary>Das Modul (der Bereich), das die Meldung schreibt.</summary>
        public string cModul { get; set; }

        /// <summary>Der Text der Meldung (HTML).</summary>
        public string cMeldung { get; set; }
    }
}
