using CYLATRO.Infrastructure.Ioc;

namespace melveFen.Workflows.Aktionen;

/// <summary>
/// Gives the actions the services of the program's container.
/// </summary>
public class WorkflowServiceLocator : IWorkflowServiceLocator
{
    public T Create<T>()
        where T : class
    {
        return this.GetDependencyResolver().GetInstance<T>();
    }
}
