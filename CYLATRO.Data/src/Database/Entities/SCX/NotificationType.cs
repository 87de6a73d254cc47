namespace CYLATRO.Database.Entities.SCX
{
    /// <summary>
    /// The kind of an event in SCX.tNotification.nTyp beside the marketplace window's kinds (<c>ScxNotificationType</c>, 1 to 7):
    /// an event of the SCX sync itself (the number is chosen, as no file gives it).
    /// </summary>
    public enum NotificationType : byte
    {
        SocialCommerce = 8
    }
}
