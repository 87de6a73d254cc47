using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;

namespace CYLATRO.Wawi.Sync.Core.Services.Scx.Queue;

/// <summary>
/// The steps of one seller shop's SCX sync, in the order they run, with the context they share.
/// </summary>
public class ScxQueue
{
    public ScxQueue(ScxContext context, IEnumerable<ScxSyncStep> steps)
    {
        Context = context;
        Steps = steps.ToList();
    }

    public ScxContext Context { get; }

    public IReadOnlyList<ScxSyncStep> Steps { get; }

    /// <summary>The counts of the queue's steps, each with its step, shop and kind.</summary>
    public IEnumerable<SyncStepInformation> GetSyncStepInformations()
    {
        return Steps.Select(step => step.StepInformation).ToList();
    }

    /// <summary>
    /// Prepares the run of the queue: the shop's log says that it begins.
    /// </summary>
    public void Preload()
    {
        Context.Logger.ProgressLog("Abgleich wird vorbereitet", 0);
    }
}
