namespace prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungskorrekturliste
{
    /// <summary>
    /// The invoice corrections list's criteria: those of every sales list (<see cref="VorgangFilter"/>).
    /// </summary>
    public class RechnungskorrekturFilter : VorgangFilter
    {
    }
}
