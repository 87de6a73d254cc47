/*
 * Sends the customer shown in the widget to every subscriber. Subscribe adds a callback and
 * returns a handle whose Dispose removes it, and ActivateKundeInWidget passes a new state object
 * to each current callback. The subscriber list is the only shared state and is locked on each
 * access. The last state is not kept, so a late subscriber hears nothing until the next
 * activation.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;

namespace CYLATRO.Wawi.Kundenverwaltung.AppState;

/// <summary>
/// Holds the shared state of the customer management and tells every subscriber when it changes.
/// </summary>
public class AppStateManager : IAppStateManager, IAppStateActions
{
    private readonly List<Action<IAppState>> _subscribers = new();

    public IAppStateActions Actions => this;

    public IDisposable Subscribe(Action<IAppState> action)
    {
        lock (_subscribers)
        {
            _subscribers.Add(action);
        }

        return new Subscription(this, action);
    }

    public void ActivateKundeInWidget(KundeKey kundeKey)
    {
        var state = new State(kundeKey);
        Action<IAppState>[] subscribers;
        lock (_subscribers)
        {
            // Callbacks run on a copy outside the lock, so one can subscribe or unsubscribe
            // without deadlock or a changed-collection error; an exception in one callback stops
            // the rest.
            subscribers = _subscribers.ToArray();
        }

        foreach (var subscriber in subscribers)
        {
            subscriber(state);
        }
    }

    private sealed class State : IAppState
    {
        public State(KundeKey widgetKunde)
        {
            WidgetKunde = widgetKunde;
        }

        public KundeKey WidgetKunde { get; }
    }

    private sealed class Subscription : IDisposable
    {
        private readonly AppStateManager _manager;

        private readonly Action<IAppState> _action;

        public Subscription(AppStateManager manager, Action<IAppState> action)
        {
            _manager = manager;
            _action = action;
        }

        public void Dispose()
        {
            lock (_manager._subscribers)
            {
                // Remove drops one registration only, so an action subscribed twice is still
                // called once.
                _manager._subscribers.Remove(_action);
            }
        }
    }
}
