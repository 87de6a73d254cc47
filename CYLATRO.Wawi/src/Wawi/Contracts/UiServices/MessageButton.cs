namespace CYLATRO.Wawi.Contracts.UiServices
{
    /// <summary>
    /// The buttons of a message dialog.
    /// </summary>
    public enum MessageButton
    {
        Ok,
        OkCancel,
        YesNo,
        YesNoCancel
    }
}
