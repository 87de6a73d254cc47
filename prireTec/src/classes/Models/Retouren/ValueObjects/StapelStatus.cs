namespace prireTec.classes.Models.Retouren.ValueObjects
{
    /// <summary>
    /// Die Stufe, ab der eine Retourenposition (ihr <see cref="StatusTyp" />) erledigt ist: darunter wird ihre Ware auf
    /// ihr selbst eingebucht, ab ihr kommt eine neue Position hinzu. Die erste Version nennt keine Zahl; sie ist die von
    /// <see cref="StatusTyp.Abgeschlossen" />.
    /// </summary>
    public enum StapelStatus
    {
        IsDone = 2
    }
}
