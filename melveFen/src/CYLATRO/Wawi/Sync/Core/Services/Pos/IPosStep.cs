using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using prireTec.classes.solsaTec.Verkauf;

namespace CYLATRO.Wawi.Sync.Core.Services.Pos;

/// <summary>
/// A step that the POS sync runs on the Wawi order of a POS order, after the order is written.
/// </summary>
public interface IPosStep
{
    /// <summary>Where the step runs among the order's steps.</summary>
    PosStepType Sort { get; }

    /// <summary>Runs the step; a failure is thrown, so the queue keeps the step to resume at.</summary>
    void Run(cylatroAuftrag auftrag, OrderEntity orderEntity);
}
