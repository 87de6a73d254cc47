namespace CYLATRO.Wawi.Windows.Contracts.Dialoge
{
    /// <summary>
    /// How a window is shown: modal waits until it is closed.
    /// </summary>
    public enum ShowMode
    {
        Modal,
        NonModal
    }
}
