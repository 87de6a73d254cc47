/*
 * Update task run with an owner window handle, plus a silent tester variant.
 */
using System;
using System.Windows;

namespace melveFen.Classes.Update.Interface
{
    public interface IPostUpdateTaskGui : IUpdateTask
    {
        void Run(nint ownerHandle);
        void RunSilentForTester();
    }
}
