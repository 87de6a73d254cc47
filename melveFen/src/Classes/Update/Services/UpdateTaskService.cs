using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Shared.Versioning;

namespace melveFen.Classes.Update.Services
{
    /// <summary>
    /// The update tasks of this program for the updater (012): every task class here, its versioned ones only when the
    /// update passes their start version (above the database's version, up to the target version). The tasks take
    /// their owner window and progress in this program's own form, so each goes to the updater in an adapter. The
    /// global database gets none of them: they change the data of a client company (Mandant).
    /// </summary>
    public class UpdateTaskService : IUpdateTaskService
    {
        private static Assembly Programm => typeof(UpdateTaskService).Assembly;

        public IEnumerable<IPreUpdateTask> GetPreUpdateTasks(bool isGlobal, NugetVersion startVersion, NugetVersion targetVersion)
        {
            return Anwendbar<Interface.IPreUpdateTask>(isGlobal, startVersion, targetVersion)
                .Select(task => task is Interface.ITaskVersionInfo ? new PreVersionedUpdateTaskAdapter(task) : new PreUpdateTaskAdapter(task))
                .ToList();
        }

        public IEnumerable<IPostUpdateTask> GetPostUpdateTasks(bool isGlobal, NugetVersion startVersion, NugetVersion targetVersion)
        {
            return Anwendbar<Interface.IPostUpdateTask>(isGlobal, startVersion, targetVersion)
                .Select(task => task is Interface.ITaskVersionInfo ? new PostVersionedUpdateTaskAdapter(task) : new PostUpdateTaskAdapter(task))
                .ToList();
        }

        public IEnumerable<IPostUpdateTaskGui> GetPostUpdateTasksGui(bool isGlobal, NugetVersion startVersion, NugetVersion targetVersion)
        {
            return Anwendbar<Interface.IPostUpdateTaskGui>(isGlobal, startVersion, targetVersion)
                .Select(task => task is Interface.ITaskVersionInfo ? new PostVersionedUpdateTaskGuiAdapter(task) : new PostUpdateTaskGuiAdapter(task))
                .ToList();
        }

        public IEnumerable<T> GetUpdateTasks<T>()
        {
            return AssemblyHelper.InstanciateAllImplementationsOf<T>(Programm);
        }

        private IEnumerable<T> Anwendbar<T>(bool isGlobal, NugetVersion startVersion, NugetVersion targetVersion)
        {
            if (isGlobal)
            {
                return Enumerable.Empty<T>();
            }

            return GetUpdateTasks<T>().Where(task => !(task is Interface.ITaskVersionInfo versioniert)
                                                     || ((NugetVersion)versioniert.StartVersion > startVersion && (NugetVersion)versioniert.StartVersion <= targetVersion));
        }
    }
}
