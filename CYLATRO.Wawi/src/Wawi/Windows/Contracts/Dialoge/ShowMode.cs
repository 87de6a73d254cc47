namespace CYLATRO.Wawi.Windows.Contracts.Dialoge
{
    /// <summary>
    /// How a window is shown: modal waits until it is closed; centred on the main window it is modal too.
    /// </summary>
    public enum ShowMode
    {
        Modal,
        NonModal,
        MainWindowCenter
    }
}
