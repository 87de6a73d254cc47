using System;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace CYLATRO.Mvvm.Threading.Extensions
{
    public static class DispatcherExtensions
    {
        /// <summary>
        /// Runs <paramref name="action"/> on the dispatcher's thread with <paramref name="priority"/>; the task ends
        /// when it has run.
        /// </summary>
        public static Task BeginInvoke(this Dispatcher dispatcher, Action action, DispatcherPriority priority)
        {
            return dispatcher.BeginInvoke(action, priority).Task;
        }
    }
}
