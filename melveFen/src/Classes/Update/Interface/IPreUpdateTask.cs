/*
 * Update task whose Run gets progress reporting, the message framework and an owner window handle.
 */
using System;
using System.Windows;

namespace melveFen.Classes.Update.Interface
{
    internal interface IPreUpdateTask : IUpdateTask
    {
        void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework, nint ownerHandle);
    }
}
