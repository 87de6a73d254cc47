using System;
using System.Linq;
using System.Threading;
using melveFen.Classes.CppConnector.Worker;
using melveFen.Classes.Startup;
using melveFen.Workflows;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;

namespace melveFen.Classes.CppConnector;

/// <summary>
/// What the native main program asks at its start and end, and the workers it starts.
/// </summary>
public class CppHooks
{
    private static readonly Lazy<CppHooks> _instance = new Lazy<CppHooks>(() => new CppHooks());

    private CppHooks()
    {
        TrackingWorker = new CppWorker("Tracking-Worker", () => new CppTrackingWorker().Start());
        WorkflowWorker = new CppWorker("Workflow-Worker", () => new WorkflowDispatcherReceiver(true).WarteschlangeAbarbeiten());
        FulfillmentNetworkWorker = new CppWorker("Fulfillment-Netzwerk-Worker",
            () => this.GetDependencyResolver().GetInstance<IFulfillmentNetwork>().WorkerCall().Wait());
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
        var aktionen = CYLATRO.Framework.Core.Tools.Reflection.AssemblyHelper.GetImplementationsOf<IStartupHook>(typeof(CppHooks).Assembly)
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

    /// <summary>The worker that registers packages for tracking and fetches their tracking information.</summary>
    public CppWorker TrackingWorker { get; }

    /// <summary>The worker that runs the workflows waiting in the workflow queue.</summary>
    public CppWorker WorkflowWorker { get; }

    /// <summary>The worker that synchronises with the fulfillment network.</summary>
    public CppWorker FulfillmentNetworkWorker { get; }

    /// <summary>
    /// The main program closes: waits for the passes of the workers that still run and for the workflows that run in
    /// the background, so that none is cut off. True when the program may close.
    /// </summary>
    public bool ValidateClosing()
    {
        TrackingWorker.Stop();
        WorkflowWorker.Stop();
        FulfillmentNetworkWorker.Stop();
        WorkflowContext.CreateInstance().WaitPendingWorkflowsAsync(CancellationToken.None).Wait();
        return true;
    }

    public void StartTrackingWorker()
    {
        TrackingWorker.Start();
    }

    public void StartWorkflowWorker()
    {
        WorkflowWorker.Start();
    }

    public void StartFulfillmentNetworkWorker()
    {
        FulfillmentNetworkWorker.Start();
    }
}
