namespace melveFen.Classes.Update.Interface
{
    /// <summary>
    /// Post-update task with a dialog, of one version.
    /// </summary>
    public interface IPostVersionedUpdateTaskGui : IPostUpdateTaskGui, ITaskVersionInfo
    {
    }
}
