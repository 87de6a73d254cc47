namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// The button that closed a message window.
    /// </summary>
    public enum DialogResult
    {
        None,
        OK,
        Ok = OK,
        Cancel,
        Yes,
        No,
        Abort,
        Close
    }
}
