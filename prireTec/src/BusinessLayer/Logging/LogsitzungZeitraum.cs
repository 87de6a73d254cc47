namespace prireTec.BusinessLayer.Logging
{
    /// <summary>
    /// How far back the log viewers list sessions, counted from now.
    /// </summary>
    public enum LogsitzungZeitraum
    {
        Woche,
        Monat
    }
}
