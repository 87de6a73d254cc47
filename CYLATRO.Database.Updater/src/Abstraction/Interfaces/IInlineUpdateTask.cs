using System;

namespace CYLATRO.Database.Update.Abstraction.Interfaces
{
    /// <summary>
    /// A task that runs amid the update's scripts, right after those of its <see cref="Version"/>.
    /// </summary>
    public interface IInlineUpdateTask : IUpdateTask
    {
        Version Version { get; }

        void Run();
    }
}
