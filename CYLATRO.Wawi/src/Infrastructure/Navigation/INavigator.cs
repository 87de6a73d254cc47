using System;

namespace CYLATRO.Infrastructure.Navigation
{
    /// <summary>
    /// Goes from target to target and keeps the way it went in its journal.
    /// </summary>
    public interface INavigator
    {
        event EventHandler<NavigationEventArgs> Navigated;

        event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        INavigationJournal Journal { get; }

        Uri CurrentTarget { get; }
    }
}
