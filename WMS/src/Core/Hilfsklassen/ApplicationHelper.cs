using System;
using System.Windows.Threading;

namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// Helpers for the WPF application of the WMS.
    /// </summary>
    public static class ApplicationHelper
    {
        /// <summary>
        /// Lets the dispatcher of the calling thread work off what is waiting (layout, rendering, input) before the long
        /// running work of the caller goes on, so that the view shows its changes at once.
        /// </summary>
        public static void DoEvents()
        {
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Background, new Action(() => { }));
        }
    }
}
