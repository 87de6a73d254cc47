/*
 * Shape of the decoded JSON version code attached to a custom action.
 */
namespace melveFen.Workflows.CustomWorkflows.Models;

public class VersionCode
{
    public int ObjectId { get; set; }

    public string Name { get; set; }
}
