namespace CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Base.Enums
{
    /// <summary>
    /// The part of the sync log that the log book opens at; the first commit names only <see cref="Scx"/> (the SCX sync
    /// dialog's log book button).
    /// </summary>
    public enum LogbuchTabType
    {
        Scx,
    }
}
