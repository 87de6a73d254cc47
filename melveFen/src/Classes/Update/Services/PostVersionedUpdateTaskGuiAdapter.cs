using System;
using CYLATRO.Database.Update.Abstraction.Interfaces;

namespace melveFen.Classes.Update.Services
{
    /// <summary>
    /// A post-update task with a dialog, of one version, for the updater.
    /// </summary>
    internal sealed class PostVersionedUpdateTaskGuiAdapter : PostUpdateTaskGuiAdapter, IPostVersionedUpdateTaskGui
    {
        public PostVersionedUpdateTaskGuiAdapter(Interface.IPostUpdateTaskGui task)
            : base(task)
        {
        }

        public Version StartVersion => ((Interface.ITaskVersionInfo)Task).StartVersion;
    }
}
