using System;
using CYLATRO.Database.Update.Abstraction.Interfaces;

namespace melveFen.Classes.Update.Services
{
    /// <summary>
    /// A post-update task of this program with a dialog for the updater: its dialogs take the update window that the
    /// updater hands over as their owner.
    /// </summary>
    internal class PostUpdateTaskGuiAdapter : IPostUpdateTaskGui, IUseIntPtrUpdateTask
    {
        private IntPtr _ownerHandle;

        public PostUpdateTaskGuiAdapter(Interface.IPostUpdateTaskGui task)
        {
            Task = task;
        }

        public Interface.IPostUpdateTaskGui Task { get; }

        public int Sort => Task.Sort;

        public void SetIntPtr(IntPtr ownerHandle)
        {
            _ownerHandle = ownerHandle;
        }

        public void Run()
        {
            Task.Run(_ownerHandle);
        }
    }
}
