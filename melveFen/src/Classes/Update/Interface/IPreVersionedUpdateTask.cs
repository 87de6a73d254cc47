namespace melveFen.Classes.Update.Interface
{
    /// <summary>
    /// Pre-update task of one version.
    /// </summary>
    internal interface IPreVersionedUpdateTask : IPreUpdateTask, ITaskVersionInfo
    {
    }
}
