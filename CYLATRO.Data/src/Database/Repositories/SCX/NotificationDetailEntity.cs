namespace CYLATRO.Database.Repositories.SCX
{
    /// <summary>
    /// A detail of a further channel's event (SCX.tNotificationDetail): a code, where the channel gave one, and its message.
    /// </summary>
    public class NotificationDetailEntity
    {
        public int NotificationId { get; set; }

        public string Code { get; set; }

        public string Message { get; set; }
    }
}
