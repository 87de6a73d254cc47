namespace CYLATRO.Wawi.Contracts.UiServices
{
    /// <summary>
    /// The icon of a message dialog.
    /// </summary>
    public enum MessageIcon
    {
        None,
        Information,
        Question,
        Warning,
        Error
    }
}
