/*
 * Kinds of tree view items, numbered implicitly from 0 in declaration order.
 */
namespace melveFen.Forms.Workflows;

public enum WorkflowTreeviewItemType
{
    WorkflowObject,
    WorkflowObjectManuell,
    Event,
    Workflow,
    EventManuell,
    EventGroup
}
