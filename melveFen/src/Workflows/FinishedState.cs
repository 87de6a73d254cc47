namespace melveFen.Workflows;

/// <summary>
/// Represents the final state of a workflow action after execution
/// </summary>
public enum FinishedState
{
    /// <summary>
    /// Final state is not defined yet
    /// </summary>
    Undefined = 0,
    /// <summary>
    /// Finished successfully
    /// </summary>
    Success = 1,
    /// <summary>
    /// Finished with an Error
    /// </summary>
    Error = 2,
    /// <summary>
    /// Is not going to execute and set to finished
    /// </summary>
    Deactivated = 3
}
