namespace CYLATRO.Wawi.Contracts.Windows.MessageBox
{
    /// <summary>
    /// The buttons of a message window.
    /// </summary>
    public enum MessageBoxButton
    {
        OK,
        Ok = OK,
        OKCancel,
        OkCancel = OKCancel,
        YesNo,
        YesNoCancel,
        None,
        ContinueAbort,
        /// <summary>The window's usual buttons (OK).</summary>
        Default,
        /// <summary>One button that closes the message (shown as OK).</summary>
        Close
    }
}
