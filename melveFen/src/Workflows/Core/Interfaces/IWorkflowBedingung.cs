/*
 * Exposes IsTrue and a list of all WorkflowBedingung entries.
 */
using System.Collections.Generic;

namespace melveFen.Workflows.Core.Interfaces;

public interface IWorkflowBedingung
{
    bool IsTrue { get; }
    List<WorkflowBedingung> AlleBedingungen { get; }
}
