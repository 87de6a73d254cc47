using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Sync.Core.Services;

/// <summary>
/// The steps of one sync run, worked off in their order.
/// </summary>
public interface ISyncQueue
{
    IEnumerable<ISyncStep> GetAllSyncSteps();

    /// <summary>Runs the step; its counts say how far it came.</summary>
    Task RunStepAsync(ISyncStep step, CancellationToken cancellationToken);
}
