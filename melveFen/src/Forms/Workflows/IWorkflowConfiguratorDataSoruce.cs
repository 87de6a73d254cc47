/*
 * Exposes one read-only Instance, and the out modifier makes the interface covariant in
 * TDataSource.
 */
namespace melveFen.Forms.Workflows
{
	public interface IWorkflowConfiguratorDataSoruce<out TDataSource>
	{
		TDataSource Instance { get; }
	}
}
