/*
 * A WorkflowException subtype that passes its message and the fixed string ".ctor" to its base.
 */
namespace melveFen.Workflows.Core;

public class WorkflowTimeoutException : WorkflowException
{
    public WorkflowTimeoutException(string message) : base(message, ".ctor")
    {
    }
}
