namespace WMS.Controls
{
    /// <summary>
    /// The kind of a message shown to the user; it picks the message's colour and sound.
    /// </summary>
    public enum MessageType
    {
        Information,
        Success,
        Completed,
        Warning,
        Error
    }
}
