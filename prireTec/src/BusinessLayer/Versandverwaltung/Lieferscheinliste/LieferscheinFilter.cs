using prireTec.BusinessLayer.Verkaufsverwaltung;

namespace prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste
{
    /// <summary>
    /// Der Filter der Lieferscheinliste: die Kriterien der Verkaufslisten (Zeitraum des Lieferscheins, Firma und Zahlungsart
    /// seines Auftrags, die Suchen nach Lieferschein oder Auftrag, Kunde und Position), wie die Filterleiste sie bindet.
    /// </summary>
    public class LieferscheinFilter : VorgangFilter
    {
    }
}
