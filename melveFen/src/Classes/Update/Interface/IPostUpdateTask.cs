/*
 * Update task whose Run gets a progress reporter and a message framework.
 */
using System.Windows;

namespace melveFen.Classes.Update.Interface
{
    internal interface IPostUpdateTask : IUpdateTask
    {
        void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework);
    }
}
