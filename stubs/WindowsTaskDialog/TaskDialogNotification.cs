// Stand-in for the WindowsTaskDialog library: what a task dialog tells its callback.
namespace WindowsTaskDialog
{
    public enum TaskDialogNotification
    {
        TIMER
    }
}
