namespace prireTec.BusinessLayer.Logging
{
    /// <summary>
    /// What the marketplace log viewer's tree shows: the sessions, which its period and status narrow.
    /// </summary>
    public enum LogsitzungDarstellungstyp
    {
        Sitzung
    }
}
