/*
 * Holds the settings for one payment-matching run: whether UI is allowed, the parent window and
 * the period. It also runs delegates synchronously on the UI thread through the
 * SynchronizationContext taken from CppConnector. Both SendToUiThread overloads refuse to run when
 * CanUseUi is false, block until the delegate has finished, and rethrow its exception on the
 * calling thread.
 */
using melveFen.Classes.CppConnector;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using CYLATRO.Shared.Extensions;

namespace melveFen.Forms.Zahlungsabgleich;

internal sealed class ZahlungsabgleichContext : IZahlungsabgleichContext
{
    public ZahlungsabgleichContext(
        bool canUseUi,
        IWin32Window parentWindow = null,
        IZeitraum zeitraum = null)
    {
        // Read once at construction. ArgumentNotNull on the next line makes a missing context fail
        // here rather than at the first send.
        SynchronizationContext = CppConnector.Instance.SynchronizationContext;
        SynchronizationContext.ArgumentNotNull(nameof(SynchronizationContext));
        CanUseUi = canUseUi;
        // Falls back to the form that is active at construction time, which may itself be null.
        ParentWindow = parentWindow ?? Form.ActiveForm;
        Zeitraum = zeitraum;
    }

    public bool CanUseUi { get; }
    public IWin32Window ParentWindow { get; }
    public IZeitraum Zeitraum { get; }

    private SynchronizationContext SynchronizationContext { get; }

    /// <summary>
    /// Box passed through Send so the delegate on the UI thread can hand back its result or
    /// exception.
    /// </summary>
    private sealed class SynchronizationState<T>
    {
        public T Result { get; set; }
        public Exception Error { get; set; }
    }

    private void ThrowIfUiNotAllowed()
    {
        if (CanUseUi)
        {
            return;
        }

        // Raised when CanUseUi is false, before anything is sent to the UI thread.
        throw new InteractionRequiredException(ZahlungResources.ZahlungsabgleichContext_ThrowIfUiNotAllowed_Benutzerinteraktion_im_stillen_Modus_nicht_erlaubt_);
    }

    public T SendToUiThread<T>(Func<T> action)
    {
        ThrowIfUiNotAllowed();

        var state = new SynchronizationState<T>();

        SynchronizationContext.Send(
            delegate(object? state)
            {
                // This parameter shadows the outer state. The pattern test gives it a typed view
                // and returns without doing anything for any other object.
                if (state is not SynchronizationState<T> typedState)
                {
                    return;
                }

                try
                {
                    typedState.Result = action();
                }
                catch (Exception exception)
                {
                    // Stored instead of thrown so it can be rethrown on the calling thread once
                    // Send returns.
                    typedState.Error = exception;
                }
            },
            state);

        if (state.Error != null)
        {
            // ExceptionDispatchInfo rethrows the original exception with its original stack trace,
            // not a wrapped one.
            ExceptionDispatchInfo.Capture(state.Error).Throw();
        }

        return state.Result;
    }

    public void SendToUiThread(Action action)
    {
        ThrowIfUiNotAllowed();

        // Only Error is read afterwards. object just fills the type parameter, because an Action
        // has no result.
        var state = new SynchronizationState<object>();

        SynchronizationContext.Send(
            delegate(object? state)
            {
                if (state is not SynchronizationState<object> typedState)
                {
                    return;
                }

                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    typedState.Error = exception;
                }
            },
            state);

        if (state.Error != null)
        {
            ExceptionDispatchInfo.Capture(state.Error).Throw();
        }
    }
}
