using System;

namespace CYLATRO.Database.Update.Abstraction.Interfaces
{
    /// <summary>
    /// A task before the scripts that runs only when the update passes <see cref="StartVersion"/>.
    /// </summary>
    public interface IPreVersionedUpdateTask : IPreUpdateTask
    {
        Version StartVersion { get; }
    }
}
