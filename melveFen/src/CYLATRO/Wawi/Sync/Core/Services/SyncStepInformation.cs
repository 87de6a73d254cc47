using System;

namespace CYLATRO.Wawi.Sync.Core.Services;

/// <summary>
/// The counts of a sync step: the items it has received, and the items it is to send and to delete and has.
/// </summary>
public class SyncStepInformation
{
    public int ProcessedReceiveItems { get; set; }

    public int TotalSendItems { get; set; }

    public int ProcessedSendItems { get; set; }

    public int TotalDeleteItems { get; set; }

    public int ProcessedDeleteItems { get; set; }

    /// <summary>The step within its queue (the SCX sync holds each pair of step and shop once).</summary>
    public int StepId { get; set; }

    /// <summary>The shop whose queue the step belongs to.</summary>
    public int ShopId { get; set; }

    /// <summary>What the step syncs; the SCX sync dialog shows one row per kind and shop.</summary>
    public SyncStepType StepType { get; set; }

    /// <summary>Raised when a count changes through <see cref="AddTotal"/> or <see cref="AddProcessed"/>.</summary>
    public event EventHandler Changed;

    /// <summary>One more item to send or to delete.</summary>
    public void AddTotal(SyncStepMode mode)
    {
        if (mode.HasFlag(SyncStepMode.GESENDET))
        {
            TotalSendItems++;
        }

        if (mode.HasFlag(SyncStepMode.DELETE))
        {
            TotalDeleteItems++;
        }

        Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>One more item received (or created from what was received), sent or deleted.</summary>
    public void AddProcessed(SyncStepMode mode)
    {
        if (mode.HasFlag(SyncStepMode.EMPFANGEN) || mode.HasFlag(SyncStepMode.Create))
        {
            ProcessedReceiveItems++;
        }

        if (mode.HasFlag(SyncStepMode.GESENDET))
        {
            ProcessedSendItems++;
        }

        if (mode.HasFlag(SyncStepMode.DELETE))
        {
            ProcessedDeleteItems++;
        }

        Changed?.Invoke(this, EventArgs.Empty);
    }
}
