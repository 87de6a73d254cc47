/*
 * Marks a type that holds a settable service locator of a class type.
 */
namespace melveFen.Workflows.Aktionen;

public interface IHasServiceLocator<TFactoryType>
    where TFactoryType : class, IWorkflowServiceLocator
{
    TFactoryType ServiceLocator { get; set; }
}
