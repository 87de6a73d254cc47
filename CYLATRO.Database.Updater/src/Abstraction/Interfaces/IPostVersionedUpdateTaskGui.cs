using System;

namespace CYLATRO.Database.Update.Abstraction.Interfaces
{
    /// <summary>
    /// A task with a dialog that runs only when the update passes <see cref="StartVersion"/>.
    /// </summary>
    public interface IPostVersionedUpdateTaskGui : IPostUpdateTaskGui
    {
        Version StartVersion { get; }
    }
}
