namespace prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste
{
    /// <summary>
    /// The order list's criteria: those of every sales list (<see cref="VorgangFilter"/>).
    /// </summary>
    public class AuftragFilter : VorgangFilter
    {
    }
}
