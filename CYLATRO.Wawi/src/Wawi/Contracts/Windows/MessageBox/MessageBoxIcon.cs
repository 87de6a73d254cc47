namespace CYLATRO.Wawi.Contracts.Windows.MessageBox
{
    /// <summary>
    /// The icon of a message window.
    /// </summary>
    public enum MessageBoxIcon
    {
        None,
        Error,
        Hand,
        Exclamation,
        Information,
        Info = Information,
        Question,
        Warning,
        Stop,
        FatalError
    }
}
