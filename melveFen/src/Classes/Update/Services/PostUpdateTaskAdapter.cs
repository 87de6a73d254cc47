/*
 * Lets the updater run one of this program's post-update tasks, passing its Sort through and
 * giving it the updater's progress in this program's form.
 */
using CYLATRO.Database.Update.Abstraction.Interfaces;

namespace melveFen.Classes.Update.Services
{
    /// <summary>
    /// A post-update task of this program for the updater.
    /// </summary>
    internal class PostUpdateTaskAdapter : IPostUpdateTask
    {
        public PostUpdateTaskAdapter(Interface.IPostUpdateTask task)
        {
            Task = task;
        }

        public Interface.IPostUpdateTask Task { get; }

        public int Sort => Task.Sort;

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // A new wrapper is made on each run; the message collector goes through unchanged.
            Task.Run(new UpdateProgressAdapter(updateProgress), meldungsFramework);
        }
    }
}
