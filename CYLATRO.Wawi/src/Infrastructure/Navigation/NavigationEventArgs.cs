/*
 * The target of a navigation, passed with a navigator's Navigated event.
 */
using System;

namespace CYLATRO.Infrastructure.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(Uri target)
        {
            Target = target;
        }

        public Uri Target { get; }
    }
}
