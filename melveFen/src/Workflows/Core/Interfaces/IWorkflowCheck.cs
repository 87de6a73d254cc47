namespace melveFen.Workflows.Core.Interfaces;

public interface IWorkflowCheck
{
    /// <summary>
    /// Check if a specific event for a specific object has synchronous actions
    /// </summary>
    bool ContainsSychronousActions(int nObjekt, int nEvent);
}
