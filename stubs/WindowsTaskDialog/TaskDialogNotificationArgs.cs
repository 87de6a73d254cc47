// Stand-in for the WindowsTaskDialog library: one notification of a shown task dialog.
namespace WindowsTaskDialog
{
    public class TaskDialogNotificationArgs
    {
        public TaskDialogNotification Notification { get; internal set; }

        public ActiveTaskDialog ActiveDialog { get; internal set; }
    }
}
