namespace melveFen.Workflows.Core;

/// <summary>
/// One step of a workflow property path: the property <see cref="PropertyName"/> of the type that holds it
/// (<see cref="ParentType"/>, by its full name).
/// </summary>
public class WorkflowEigenschaft
{
    public WorkflowEigenschaft(string propertyName, string parentType)
    {
        PropertyName = propertyName;
        ParentType = parentType;
    }

    public string PropertyName { get; }

    public string ParentType { get; }
}
