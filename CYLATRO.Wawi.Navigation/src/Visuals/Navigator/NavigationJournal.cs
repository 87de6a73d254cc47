using System;
using System.Collections.Generic;
using CYLATRO.Infrastructure.Navigation;

namespace CYLATRO.Wawi.Navigation.Visuals.Navigator
{
    /// <summary>
    /// The history of one navigator: each new target pushes the current one onto the way back and clears
    /// the way forward; going back or forward hands the target to the navigator to show.
    /// </summary>
    internal class NavigationJournal : INavigationJournal
    {
        private readonly Stack<Uri> _zurueck = new Stack<Uri>();
        private readonly Stack<Uri> _vor = new Stack<Uri>();
        private readonly Action<Uri> _zeigen;

        public NavigationJournal(Action<Uri> zeigen)
        {
            _zeigen = zeigen;
        }

        public Uri Current { get; private set; }

        public bool CanGoBack => _zurueck.Count > 0;

        public bool CanGoForward => _vor.Count > 0;

        public void Add(Uri target)
        {
            if (Current != null)
            {
                _zurueck.Push(Current);
            }

            _vor.Clear();
            Current = target;
        }

        public void GoBack()
        {
            _vor.Push(Current);
            Current = _zurueck.Pop();
            _zeigen(Current);
        }

        public void GoForward()
        {
            _zurueck.Push(Current);
            Current = _vor.Pop();
            _zeigen(Current);
        }
    }
}
