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

    /// <summary>
    /// The action could not run on the object (its key) for the action's record (tWorkflowAktion).
    /// </summary>
    public WorkflowException(string message, int objektPk, int kWorkflowAktion, string step) : this(message, step)
    {
        ObjektPk = objektPk;
        WorkflowAktionKey = kWorkflowAktion;
    }

    /// <summary>The key of the object the action ran on (0: not named).</summary>
    public int ObjektPk { get; }

    /// <summary>The key of the action's record (0: not named).</summary>
    public int WorkflowAktionKey { get; }

    /// <summary>The step of the action that failed.</summary>
    public string Step { get; }
}
