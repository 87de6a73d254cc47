using System;

namespace CYLATRO.Database.Update.Abstraction.Interfaces
{
    /// <summary>
    /// A task after the scripts that runs only when the update passes <see cref="StartVersion"/>.
    /// </summary>
    public interface IPostVersionedUpdateTask : IPostUpdateTask
    {
        Version StartVersion { get; }
    }
}
