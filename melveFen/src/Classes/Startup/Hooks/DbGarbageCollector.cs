/*
 * Runs the database garbage-collection stored procedure directly in Run, writes any exception to
 * Trace instead of rethrowing it, and returns an action that does nothing.
 */
using System;
using System.Diagnostics;
using CYLATRO.Entities;

namespace melveFen.Classes.Startup.Hooks;

internal class DbGarbageCollector : IStartupHook
{
    public bool StartWithWorker { get; }
    public int SortOrder { get; } = int.MaxValue;
    
    public Action Run()
    {
        try 
        {
            StoredProcedures.Maintenance_spGarbageCollector();
        } 
        catch (Exception ex)
        {
            Trace.WriteLine($"[DbGarbageCollector] Fehler: {ex}");
        }

        return () => { };
    }
}
