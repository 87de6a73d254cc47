using System;
using System.Linq;
using melveFen.Classes.Startup;

namespace melveFen.Classes.CppConnector;

/// <summary>
/// What the native main program asks at its start and end, and the workers it starts.
/// </summary>
public class CppHooks
{
    private static readonly Lazy<CppHooks> _instance = new Lazy<CppHooks>(() => new CppHooks());

    private CppHooks()
    {
    }

    public static CppHooks Instance => _instance.Value;

    /// <summary>Whether the program runs as a worker (no user at the screen).</summary>
    public bool IstWorker { get; set; }

    /// <summary>
    /// Runs the start hooks of the program in their order (a worker only those that start with the worker) and
    /// then the actions that they hand back. True when all ran.
    /// </summary>
    public bool ValidateStarting()
    {
        var aktionen = typeof(CppHooks).Assembly.GetTypes()
            .Where(t => typeof(IStartupHook).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract)
            .Select(t => (IStartupHook)Activator.CreateInstance(t, true))
            .Where(hook => !IstWorker || hook.StartWithWorker)
            .OrderBy(hook => hook.SortOrder)
            .Select(hook => hook.Run())
            .ToList();
        foreach (Action aktion in aktionen)
        {
            aktion?.Invoke();
        }
        return true;
    }

    /// <summary>Whether the program may close; no part of it holds the end back.</summary>
    public bool ValidateClosing()
    {
        return true;
    }

    public void StartTrackingWorker()
    {
        throw new CppException("Der Tracking-Worker ist nicht im Build.");
    }

    public void StartWorkflowWorker()
    {
        throw new CppException("Der Workflow-Worker ist nicht im Build.");
    }

    public void StartFulfillmentNetworkWorker()
    {
        throw new CppException("Der Fulfillment-Netzwerk-Worker ist nicht im Build.");
    }
}
