using System;
using CYLATRO.Database.Update.Abstraction.Interfaces;

namespace melveFen.Classes.Update.Services
{
    /// <summary>
    /// A post-update task of one version for the updater.
    /// </summary>
    internal sealed class PostVersionedUpdateTaskAdapter : PostUpdateTaskAdapter, IPostVersionedUpdateTask
    {
        public PostVersionedUpdateTaskAdapter(Interface.IPostUpdateTask task)
            : base(task)
        {
        }

        public Version StartVersion => ((Interface.ITaskVersionInfo)Task).StartVersion;
    }
}
