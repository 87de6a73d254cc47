namespace prireTec.BusinessLayer.Logging.Sync
{
    /// <summary>
    /// An entry of a connector sync session.
    /// </summary>
    public class ConnectorLogeintrag : SyncLogeintrag
    {
    }
}
