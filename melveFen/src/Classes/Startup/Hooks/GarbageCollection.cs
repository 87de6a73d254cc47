/*
 * Runs the maintenance garbage-collection stored procedure synchronously when Run is called,
 * writes any exception to Trace instead of rethrowing it, and returns a no-op action.
 */
using System;
using System.Diagnostics;
using CYLATRO;

namespace melveFen.Classes.Startup.Hooks;

internal class GarbageCollection : IStartupHook
{
    public bool StartWithWorker { get; }

    public Action Run()
    {
        try
        {
            CYLATRO.Entities.StoredProcedures.Maintenance_spGarbageCollection();
        }
        catch (Exception ex)
        {
            Trace.WriteLine($"[GarbageCollection] Fehler: {ex}");
        }

        return () => { };
    }

    public int SortOrder { get; } = int.MaxValue;
}
