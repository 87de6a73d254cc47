using melveFen.Workflows.Core.Interfaces;

namespace melveFen.Workflows.Core;

/// <summary>
/// Creates a workflow property path from the XML that keeps it (<see cref="WorkflowEigenschaftList.ToXml"/>).
/// </summary>
public class WorkflowEigenschaftListFactory
{
    public IWorkflowEigenschaftList Create(string xml)
    {
        return WorkflowEigenschaftList.FromXml(xml);
    }
}
