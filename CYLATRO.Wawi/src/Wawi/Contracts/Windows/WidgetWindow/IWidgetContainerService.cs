using System.Collections.Generic;

namespace CYLATRO.Wawi.Contracts.Windows.WidgetWindow
{
    /// <summary>
    /// The window that shows widgets (the customer's information beside the old main program's lists).
    /// </summary>
    public interface IWidgetContainerService
    {
        /// <summary>Puts the widgets into the window.</summary>
        void AddWidgets(IEnumerable<WidgetKey> widgetKeys);

        /// <summary>Opens the window.</summary>
        void Open();
    }
}
