namespace CYLATRO.Pps.Core.Contracts
{
    /// <summary>
    /// Names the licence of the production planning (Plan and Produce).
    /// </summary>
    public class PlanAndProduceLicenseKey
    {
    }
}
