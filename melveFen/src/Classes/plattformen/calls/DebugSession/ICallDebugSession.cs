/*
 * Defines a typed, timestamped debug session. Readers see its entries as a read-only list, and
 * entries change only through AddEntry and RemoveEntry.
 */
using System;
using System.Collections.Generic;

namespace melveFen.Classes.plattformen.calls.DebugSession;

public enum SessionType
{
    AmazonTransfer,
    EBayTransfer,
    Preischeck
}

public interface ICallDebugSession
{
    void AddEntry(CallDebugEntry entry);
    SessionType Type { get; }
    DateTime StartDateTime { get; }
    IReadOnlyList<CallDebugEntry> Entries { get; }
    void RemoveEntry(CallDebugEntry entry);
}
