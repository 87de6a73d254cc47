using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Threading;
using log4net;
using WMS.Controls;

namespace WMS.Core
{
    /// <summary>
    /// The log and the touch prompts of the packing view (EazyShipping2_Verpacken: a database error while packing).
    /// Written from its caller: no file holds them.
    /// </summary>
    public partial class GlobalWMS
    {
        private Logger _log4Net;

        /// <summary>The WMS's log (log4net), made when first written to.</summary>
        public Logger Log4Net => _log4Net ?? (_log4Net = new Logger(LogManager.GetLogger("WMS")));

        /// <summary>
        /// Who wants the errors as touch prompts. No file registers one, so the packing view shows the error only as its
        /// message and in the history.
        /// </summary>
        public List<object> NotifyRegister { get; } = new List<object>();

        /// <summary>The touch prompts waiting to be shown, the first one next.</summary>
        public ObservableCollection<TouchBox> ShowPromptStack { get; } = new ObservableCollection<TouchBox>();

        /// <summary>The dispatcher of the WMS's window (of the calling thread where no application runs).</summary>
        public Dispatcher Dispatcher => Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;
    }
}
