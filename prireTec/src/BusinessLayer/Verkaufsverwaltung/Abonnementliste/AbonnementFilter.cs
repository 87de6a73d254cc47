namespace prireTec.BusinessLayer.Verkaufsverwaltung.Abonnementliste
{
    /// <summary>
    /// The subscription list's criteria: those of every sales list (<see cref="VorgangFilter"/>).
    /// </summary>
    public class AbonnementFilter : VorgangFilter
    {
    }
}
