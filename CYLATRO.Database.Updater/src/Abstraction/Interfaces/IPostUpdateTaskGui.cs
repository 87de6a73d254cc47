namespace CYLATRO.Database.Update.Abstraction.Interfaces
{
    /// <summary>
    /// A task with a dialog that runs on the UI thread after all other tasks; not in updates without user interface.
    /// </summary>
    public interface IPostUpdateTaskGui : IUpdateTask
    {
        void Run();
    }
}
