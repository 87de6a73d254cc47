namespace CYLATRO.Database.Update.Abstraction.Interfaces
{
    /// <summary>
    /// A task that runs before the update's scripts.
    /// </summary>
    public interface IPreUpdateTask : IUpdateTask
    {
        void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework);
    }
}
