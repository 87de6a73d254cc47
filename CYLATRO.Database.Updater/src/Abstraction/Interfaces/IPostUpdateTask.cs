namespace CYLATRO.Database.Update.Abstraction.Interfaces
{
    /// <summary>
    /// A task that runs after the update's scripts.
    /// </summary>
    public interface IPostUpdateTask : IUpdateTask
    {
        void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework);
    }
}
