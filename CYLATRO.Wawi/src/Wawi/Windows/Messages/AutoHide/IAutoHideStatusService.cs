namespace CYLATRO.Wawi.Windows.Messages.AutoHide
{
    /// <summary>
    /// Keeps which messages the user of this Wawi client has switched off.
    /// </summary>
    public interface IAutoHideStatusService
    {
        /// <summary>
        /// Shows every switched-off message again.
        /// </summary>
        void RemoveAllAutoHideStatus();
    }
}
