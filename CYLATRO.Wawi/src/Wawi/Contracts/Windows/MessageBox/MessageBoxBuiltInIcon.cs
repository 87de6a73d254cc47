namespace CYLATRO.Wawi.Contracts.Windows.MessageBox
{
    /// <summary>
    /// The built-in icons of a message window, as their <see cref="MessageBoxIcon" />.
    /// </summary>
    public enum MessageBoxBuiltInIcon
    {
        Error = MessageBoxIcon.Error
    }
}
