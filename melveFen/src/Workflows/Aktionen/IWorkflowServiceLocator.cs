/*
 * Creates an instance of any requested reference type T on demand.
 */
namespace melveFen.Workflows.Aktionen;

public interface IWorkflowServiceLocator
{
    T Create<T>()
        where T : class;
}
