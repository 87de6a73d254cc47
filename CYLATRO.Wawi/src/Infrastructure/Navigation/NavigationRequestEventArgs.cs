using System;

namespace CYLATRO.Infrastructure.Navigation
{
    /// <summary>
    /// A navigation that a navigator asks another one to make.
    /// </summary>
    public class NavigationRequestEventArgs : EventArgs
    {
        public NavigationRequestEventArgs(Uri target, object parameters, Action<bool> navigationCallback)
        {
            Target = target;
            Parameters = parameters;
            NavigationCallback = navigationCallback;
        }

        public Uri Target { get; }

        public object Parameters { get; }

        public Action<bool> NavigationCallback { get; }
    }
}
