namespace melveFen.Classes.Tools;

using System;

/// <summary>
/// Die Workflow-Ereignisse, die die Plattformabgleiche auslösen; der Start (<c>PlattformHook</c>) setzt sie.
/// </summary>
public static class WorkflowHelper
{
    /// <summary>
    /// Meldet den Workflows einen neu angelegten Kunden (kKunde); tut nichts, solange der Start es nicht gesetzt hat.
    /// </summary>
    public static Action<int> InvokeWorkflowInsertKunde { get; set; } = kKunde => { };
}
