using System;

namespace CYLATRO.Mvvm.Threading
{
    /// <summary>
    /// Runs work on the thread of the program's windows.
    /// </summary>
    public interface IDispatcherService
    {
        /// <summary>Runs <paramref name="action" /> on the window thread; with <paramref name="synchronous" /> the call waits for it.</summary>
        void Invoke(Action action, bool synchronous);
    }
}
