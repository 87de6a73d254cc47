namespace prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungsliste
{
    /// <summary>
    /// The invoice list's criteria: those of every sales list (<see cref="VorgangFilter"/>).
    /// </summary>
    public class RechnungFilter : VorgangFilter
    {
    }
}
