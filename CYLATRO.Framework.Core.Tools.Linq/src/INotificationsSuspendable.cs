namespace CYLATRO.Framework.Core.Tools.Linq
{
    /// <summary>
    /// Contract for the ability to suspend/resume raising of events.
    /// </summary>
    public interface INotificationsSuspendable
    {
        /// <summary>
        /// Suspends raising of event notifications.
        /// </summary>
        void SuspendNotifications();

        /// <summary>
        /// Resumes raising of event notifications.
        /// </summary>
        void ResumeNotifications();
    }
}
