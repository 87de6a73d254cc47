using System.Windows.Forms;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Workflows;

/// <summary>
/// A node of the workflow management's tree: an object kind at the top, its events below it and the workflows of
/// each event below the event (<see cref="WorkflowTreeviewItemType"/>).
/// </summary>
public class WorkflowObjektListTreeviewItem : TreeNode
{
    public WorkflowObjektListTreeviewItem(WorkflowTreeviewItemType itemType, int objektId, int eventId, string text)
        : base(text)
    {
        ItemType = itemType;
        ParentObjektId = objektId;
        EventId = eventId;
    }

    public WorkflowTreeviewItemType ItemType { get; }

    /// <summary>The object kind (tWorkflow.nObjekt) in whose branch the node stands.</summary>
    public int ParentObjektId { get; }

    /// <summary>The event (tWorkflow.nEvent) of an event node and of the workflows below it; 0 for an object kind.</summary>
    public int EventId { get; }

    /// <summary>The workflow of a workflow node.</summary>
    public evneRel Workflow { get; set; }

    public new WorkflowObjektListTreeviewItem Parent => base.Parent as WorkflowObjektListTreeviewItem;

    /// <summary>The object kind at the top of the node's branch (the node itself at the top).</summary>
    public WorkflowObjektListTreeviewItem TopParent => Parent == null ? this : Parent.TopParent;
}
