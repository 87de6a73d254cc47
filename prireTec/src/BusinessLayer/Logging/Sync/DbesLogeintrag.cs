namespace prireTec.BusinessLayer.Logging.Sync
{
    /// <summary>
    /// An entry of a shop sync session (DBES).
    /// </summary>
    public class DbesLogeintrag : SyncLogeintrag
    {
    }
}
