namespace prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste
{
    /// <summary>
    /// Ein Auftrag in der Auftragsliste der Verkaufsverwaltung: Nummer, Werte, der Stand seiner Rechnung, ein
    /// Rückhaltegrund und die Kennzeichen, die bestimmen, welche Aktionen er zulässt.
    /// </summary>
    public class AuftragBase : VerkaufsvorgangBase
    {
        public string Auftragsnummer { get; set; }

        public decimal AuftragswertNetto { get; set; }

        public decimal AuftragswertBrutto { get; set; }

        /// <summary>Der Stand der Rechnung des Auftrags, als Zahl der Liste (0 keine, 1 teilweise, 2 erstellt).</summary>
        public int RechnungStatus { get; set; }

        /// <summary>Der Rückhaltegrund des Auftrags (tAuftrag.kRueckhalteGrund); 0 ohne.</summary>
        public int RueckhalteGrundId { get; set; }

        /// <summary>Ein Auftrag, den ein Verkaufskanal noch nicht bestätigt hat.</summary>
        public bool IstPending { get; set; }

        /// <summary>Ein Auftrag mit einem Fehler aus der Übernahme.</summary>
        public bool IstFehlerhaft { get; set; }

        public bool IstReadOnly { get; set; }

        public bool IstExterneRechnung { get; set; }

        /// <summary>Ein Auftrag, der noch ohne Versand abgeschlossen werden kann.</summary>
        public bool IstAbschliessbar { get; set; }
    }
}
