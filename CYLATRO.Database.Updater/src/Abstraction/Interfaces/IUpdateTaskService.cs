using System.Collections.Generic;
using CYLATRO.Shared.Versioning;

namespace CYLATRO.Database.Update.Abstraction.Interfaces
{
    /// <summary>
    /// Hands the updater the tasks of the program that apply to an update from <c>startVersion</c> to
    /// <c>targetVersion</c>: the versioned ones whose start version lies in between, and the unversioned ones.
    /// </summary>
    public interface IUpdateTaskService
    {
        IEnumerable<IPreUpdateTask> GetPreUpdateTasks(bool isGlobal, NugetVersion startVersion, NugetVersion targetVersion);

        IEnumerable<IPostUpdateTask> GetPostUpdateTasks(bool isGlobal, NugetVersion startVersion, NugetVersion targetVersion);

        IEnumerable<IPostUpdateTaskGui> GetPostUpdateTasksGui(bool isGlobal, NugetVersion startVersion, NugetVersion targetVersion);

        /// <summary>All tasks of the program of the kind <typeparamref name="T"/>.</summary>
        IEnumerable<T> GetUpdateTasks<T>();
    }
}
