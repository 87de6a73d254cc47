namespace melveFen.Workflows.Core;

/// <summary>
/// Which of its conditions must hold for a workflow to run (tWorkflow.nBedingungVerknuepfung): all, at least one, or
/// none.
/// </summary>
public enum WorkflowBedingungVerknuepfung
{
    Alle = 0,
    MindestensEine = 1,
    Keine = 2
}
