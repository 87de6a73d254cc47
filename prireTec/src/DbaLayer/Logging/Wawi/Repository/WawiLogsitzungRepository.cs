namespace prireTec.DbaLayer.Logging.Wawi.Repository
{
    /// <summary>
    /// The Wawi's own log sessions. The sync log viewer keeps one, and no file reads any of them (the viewer has no Wawi
    /// group), so it has no members.
    /// </summary>
    public class WawiLogsitzungRepository
    {
    }
}
