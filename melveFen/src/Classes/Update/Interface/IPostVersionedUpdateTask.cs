namespace melveFen.Classes.Update.Interface
{
    /// <summary>
    /// Post-update task of one version.
    /// </summary>
    internal interface IPostVersionedUpdateTask : IPostUpdateTask, ITaskVersionInfo
    {
    }
}
