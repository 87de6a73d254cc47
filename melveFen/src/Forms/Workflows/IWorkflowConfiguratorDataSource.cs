/*
 * Exposes one Instance; out makes it covariant in TDataSource.
 */
namespace melveFen.Forms.Workflows;

public interface IWorkflowConfiguratorDataSource<out TDataSource>
{
    TDataSource Instance { get; }
}
