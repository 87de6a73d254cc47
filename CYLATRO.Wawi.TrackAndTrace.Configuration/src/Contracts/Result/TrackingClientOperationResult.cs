using System;

namespace CYLATRO.Wawi.TrackAndTrace.Contracts.Result;

/// <summary>
/// The outcome of a call of the tracking: whether it failed and what it reports.
/// </summary>
public class TrackingClientOperationResult
{
    /// <summary>Whether the call failed.</summary>
    public bool HasError { get; private set; }

    /// <summary>What the call reports.</summary>
    public string Message { get; private set; } = string.Empty;

    /// <summary>Whether the call did something: false when it had nothing to do (<see cref="SetNoAction" />).</summary>
    public bool PerformedAction { get; private set; } = true;

    /// <summary>The exception that made the call fail, if any.</summary>
    public Exception OriginalException { get; private set; }

    /// <summary>Marks the call as one that had nothing to do, with the message why; it has not failed.</summary>
    public void SetNoAction(string message)
    {
        HasError = false;
        PerformedAction = false;
        Message = message;
    }

    /// <summary>Marks the call as failed with the message and its cause.</summary>
    public void SetError(string message, Exception originalException)
    {
        HasError = true;
        Message = message;
        OriginalException = originalException;
    }
}
