namespace CYLATRO.Wawi.Contracts.Windows.MessageBox
{
    /// <summary>
    /// The built-in button sets of a message window, as their <see cref="MessageBoxButton" />.
    /// </summary>
    public enum MessageBoxBuiltInButton
    {
        OK = MessageBoxButton.OK
    }
}
