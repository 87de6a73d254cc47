using System;
using CYLATRO.Database.Update.Abstraction.Interfaces;

namespace melveFen.Classes.Update.Services
{
    /// <summary>
    /// A pre-update task of one version for the updater.
    /// </summary>
    internal sealed class PreVersionedUpdateTaskAdapter : PreUpdateTaskAdapter, IPreVersionedUpdateTask
    {
        public PreVersionedUpdateTaskAdapter(Interface.IPreUpdateTask task)
            : base(task)
        {
        }

        public Version StartVersion => ((Interface.ITaskVersionInfo)Task).StartVersion;
    }
}
