namespace CYLATRO.Wawi.Contracts.UiServices
{
    /// <summary>
    /// The button that closed a message dialog.
    /// </summary>
    public enum CloseResult
    {
        None,
        Ok,
        Cancel,
        Yes,
        No
    }
}
