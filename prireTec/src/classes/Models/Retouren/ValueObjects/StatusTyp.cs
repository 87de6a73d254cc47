namespace prireTec.classes.Models.Retouren.ValueObjects
{
    /// <summary>
    /// Wie weit eine Retourenposition ist: ohne Status, offen (angemeldet, ihre Ware noch nicht eingebucht) oder
    /// abgeschlossen (eingetroffen). Die erste Version nennt keine Zahlen; sie folgen der Reihe nach.
    /// </summary>
    public enum StatusTyp
    {
        Keiner = 0,
        Offen = 1,
        Abgeschlossen = 2
    }
}
