namespace prireTec.BusinessLayer.Versandverwaltung.Auftragsliste
{
    /// <summary>
    /// Ein Auftrag der Auftragsliste der Versandverwaltung.
    /// </summary>
    public class Auftrag
    {
        /// <summary>Der Auftrag (kAuftrag), wie die Versandverwaltung ihn ausliefert (ActionAusliefern).</summary>
        public int Id { get; set; }
    }
}
