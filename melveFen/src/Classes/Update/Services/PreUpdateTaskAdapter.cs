using System;
using CYLATRO.Database.Update.Abstraction.Interfaces;

namespace melveFen.Classes.Update.Services
{
    /// <summary>
    /// A pre-update task of this program for the updater; the updater gives it no owner window.
    /// </summary>
    internal class PreUpdateTaskAdapter : IPreUpdateTask
    {
        public PreUpdateTaskAdapter(Interface.IPreUpdateTask task)
        {
            Task = task;
        }

        public Interface.IPreUpdateTask Task { get; }

        public int Sort => Task.Sort;

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            Task.Run(new UpdateProgressAdapter(updateProgress), meldungsFramework, IntPtr.Zero);
        }
    }
}
