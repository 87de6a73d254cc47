namespace CYLATRO.Database.Entities.SCX
{
    /// <summary>The severity of an event in SCX.tNotification.nSeverity, numbered as the marketplace window's list reads it (<c>ScxNotificationSeverity</c>).</summary>
    public enum NotificationSeverity : byte
    {
        Info = 1,
        Warning = 2,
        Error = 3
    }
}
