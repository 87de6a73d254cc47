namespace CYLATRO.Wawi.Windows.Messages.AutoHide
{
    /// <summary>
    /// The switched-off messages of <see cref="MessageWindowService" />: its message boxes offer no way to switch a
    /// message off, so there is never a status to remove.
    /// </summary>
    public class AutoHideStatusService : IAutoHideStatusService
    {
        public void RemoveAllAutoHideStatus()
        {
        }
    }
}
