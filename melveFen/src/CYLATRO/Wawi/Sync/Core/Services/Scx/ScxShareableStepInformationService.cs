using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Wawi.Sync.Core.Services.Scx;

/// <summary>
/// The step counts that all seller shops' queues of one SCX sync run share: each pair of step and shop once, so a
/// step that works for a shop counts into the row the sync dialog shows for that shop.
/// </summary>
public class ScxShareableStepInformationService
{
    public List<SyncStepInformation> ShareableStepInformations { get; } = new List<SyncStepInformation>();

    /// <summary>The counts of the shop's step of that kind.</summary>
    public SyncStepInformation GetShareableStepInformation(int shopId, SyncStepType stepType)
    {
        return ShareableStepInformations.First(item => item.ShopId == shopId && item.StepType == stepType);
    }
}
