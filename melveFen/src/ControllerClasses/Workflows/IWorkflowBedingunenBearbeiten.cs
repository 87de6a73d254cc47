/*
 * Edits the conditions of an evneRel workflow and raises events when the workflow or its name
 * changes.
 */
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Workflows;

public interface IWorkflowBedingunenBearbeiten
{
    void SetDataSource(evneRel workflow);
    event WorkflowGeaendertEventHandler OnWorkflowGeaendert;
    event WorkflowNameGeaendert OnWorkflowNameGeaendert;
}
