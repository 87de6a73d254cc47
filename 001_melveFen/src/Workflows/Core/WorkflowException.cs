using System;

namespace melveFen.Workflows.Core;

/// <summary>
/// An action of a workflow could not run; names the step (method) where it failed.
/// </summary>
public class WorkflowException : Exception
{
    public WorkflowException(string message, string step) : base(message)
    {
        Step = step;
    }

    /// <summary>The step of the action that failed.</summary>
    public string Step { get; }
}
