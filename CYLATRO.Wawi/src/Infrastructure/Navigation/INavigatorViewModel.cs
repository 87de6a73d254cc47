using System;
using CYLATRO.Wawi.Contracts.Dialog;

namespace CYLATRO.Infrastructure.Navigation
{
    /// <summary>
    /// A navigator shown as one tab of the browser.
    /// </summary>
    public interface INavigatorViewModel : INavigator, ICloseAware, IRequestClose
    {
        /// <summary>
        /// Asks the browser to open a target in a new tab.
        /// </summary>
        event EventHandler<NavigationRequestEventArgs> RequestNavigationInNewNavigator;

        void Navigate(Uri target);

        /// <summary>
        /// Navigates to <paramref name="target" /> with <paramref name="parameters" />, then calls
        /// <paramref name="navigationCallback" /> (when given) with whether it got there.
        /// </summary>
        void Navigate(Uri target, object parameters, Action<bool> navigationCallback);
    }
}
