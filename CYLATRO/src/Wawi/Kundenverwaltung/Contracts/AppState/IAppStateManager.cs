/*
 * Combines the state-changing actions with a subscription to state, which returns an IDisposable.
 */
using System;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;

public interface IAppStateManager
{
    IAppStateActions Actions { get; }

    IDisposable Subscribe(Action<IAppState> action);
}
