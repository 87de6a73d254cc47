namespace prireTec.BusinessLayer.Verkaufsverwaltung.Stornobelegliste
{
    /// <summary>
    /// The cancellation documents list's criteria: those of every sales list (<see cref="VorgangFilter"/>).
    /// </summary>
    public class StornobelegFilter : VorgangFilter
    {
    }
}
