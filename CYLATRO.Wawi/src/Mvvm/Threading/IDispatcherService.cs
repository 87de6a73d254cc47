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

        /// <summary>Runs the work on the windows' thread and gives back a task that ends when it has run.</summary>
        System.Threading.Tasks.Task InvokeAsync(Action action);
    }
}
