/*
 * The target a navigation was headed for and the exception it failed with, passed with
 * NavigationFailed.
 */
using System;

namespace CYLATRO.Infrastructure.Navigation
{
    public class NavigationFailedEventArgs : EventArgs
    {
        public NavigationFailedEventArgs(Uri target, Exception error)
        {
            Target = target;
            Error = error;
        }

        public Uri Target { get; }

        public Exception Error { get; }
    }
}
