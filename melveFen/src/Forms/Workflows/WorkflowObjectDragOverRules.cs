/*
 * Decides which drag-and-drop effect a workflow tree shows while an item is dragged over a target,
 * based on the mouse button held, the dragged item's type, and the target's type and tree
 * position. OnDragOver picks a branch from the key state and the dragged type, then hands off to
 * one private rule method per dragged type. Left-button drags only reorder items among related
 * nodes (Move). Right-button drags offer Copy. Every other key state yields None, and an unknown
 * item type throws ArgumentOutOfRangeException.
 */
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Workflows;

internal static class WorkflowObjectDragOverRules
{
    internal static DragDropEffects OnDragOver(WorkflowObjektListTreeviewItem target, WorkflowObjektListTreeviewItem draggedItem, DragEventArgs dragEventArgs)
    {
        // KeyState is compared for equality, so 1 means only the left button with no Shift, Ctrl
        // or Alt. Adding any modifier falls through to None at the end.
        if (dragEventArgs.KeyState == 1)
        {
            switch (draggedItem.ItemType)
            {
                // Plain objects and events cannot be moved with the left button, whatever the
                // target is.
                case WorkflowTreeviewItemType.WorkflowObject:
                case WorkflowTreeviewItemType.WorkflowObjectManuell:
                case WorkflowTreeviewItemType.Event:
                    return DragDropEffects.None;
                case WorkflowTreeviewItemType.Workflow:
                    return OnDragWorkflowOver(target, draggedItem);
                case WorkflowTreeviewItemType.EventManuell:
                    return OnDragEventManuellOver(target, draggedItem);
                case WorkflowTreeviewItemType.EventGroup:
                    return OnDragEventGroupOver(target, draggedItem);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        // 2 means only the right button is held.
        if (dragEventArgs.KeyState == 2)
        {
            switch (draggedItem.ItemType)
            {
                case WorkflowTreeviewItemType.WorkflowObject:
                case WorkflowTreeviewItemType.WorkflowObjectManuell:
                case WorkflowTreeviewItemType.Event:
                case WorkflowTreeviewItemType.EventManuell:
                case WorkflowTreeviewItemType.EventGroup:
                    // For these types the target is not checked, so Copy is offered over any node.
                    return DragDropEffects.Copy;
                case WorkflowTreeviewItemType.Workflow:
                    return OnDragWithRightClickWorkflowOver(target, draggedItem);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        return DragDropEffects.None;
    }

    /// <summary>
    /// A manual event may move within its own top-level branch, either beside a node sharing its
    /// TopParent or onto that top node itself. It can land on manual objects, manual events or
    /// event groups.
    /// </summary>
    private static DragDropEffects OnDragEventManuellOver(WorkflowObjektListTreeviewItem target, WorkflowObjektListTreeviewItem draggedItem)
    {
        if (target.TopParent != draggedItem.TopParent && target != draggedItem.TopParent)
        {
            return DragDropEffects.None;
        }

        return target.ItemType switch
        {
            WorkflowTreeviewItemType.WorkflowObject => DragDropEffects.None,
            WorkflowTreeviewItemType.WorkflowObjectManuell => DragDropEffects.Move,
            WorkflowTreeviewItemType.Event => DragDropEffects.None,
            WorkflowTreeviewItemType.EventManuell => DragDropEffects.Move,
            WorkflowTreeviewItemType.EventGroup => DragDropEffects.Move,
            WorkflowTreeviewItemType.Workflow => DragDropEffects.None,
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    /// <summary>
    /// An event group can only be reordered among siblings: the target must have the same Parent
    /// and be an event group too.
    /// </summary>
    private static DragDropEffects OnDragEventGroupOver(WorkflowObjektListTreeviewItem target, WorkflowObjektListTreeviewItem draggedItem)
    {
        if (target.Parent != draggedItem.Parent)
        {
            return DragDropEffects.None;
        }

        return target.ItemType switch
        {
            WorkflowTreeviewItemType.WorkflowObject => DragDropEffects.None,
            WorkflowTreeviewItemType.WorkflowObjectManuell => DragDropEffects.None,
            WorkflowTreeviewItemType.Event => DragDropEffects.None,
            WorkflowTreeviewItemType.EventManuell => DragDropEffects.None,
            WorkflowTreeviewItemType.Workflow => DragDropEffects.None,
            WorkflowTreeviewItemType.EventGroup => DragDropEffects.Move,
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    /// <summary>
    /// Same sibling rule as event groups: a workflow moves only onto another workflow under the
    /// same Parent.
    /// </summary>
    private static DragDropEffects OnDragWorkflowOver(WorkflowObjektListTreeviewItem target, WorkflowObjektListTreeviewItem draggedItem)
    {
        if (target.Parent != draggedItem.Parent)
        {
            return DragDropEffects.None;
        }

        return target.ItemType switch
        {
            WorkflowTreeviewItemType.WorkflowObject => DragDropEffects.None,
            WorkflowTreeviewItemType.WorkflowObjectManuell => DragDropEffects.None,
            WorkflowTreeviewItemType.Event => DragDropEffects.None,
            WorkflowTreeviewItemType.EventManuell => DragDropEffects.None,
            WorkflowTreeviewItemType.EventGroup => DragDropEffects.None,
            WorkflowTreeviewItemType.Workflow => DragDropEffects.Move,
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    /// <summary>
    /// A right-drag copy needs a target outside the workflow's own parent, yet linked to the same
    /// object. Example: the dragged workflow's parent has ParentObjektId 5. A workflow target whose
    /// parent has ParentObjektId 5 gives Copy, while one with 7 gives None.
    /// </summary>
    private static DragDropEffects OnDragWithRightClickWorkflowOver(WorkflowObjektListTreeviewItem target, WorkflowObjektListTreeviewItem draggedItem)
    {
        if (target.Parent == draggedItem.Parent)
        {
            return DragDropEffects.None;
        }

        // Events compare their own ParentObjektId, while workflows compare their parent's, because
        // a workflow sits one level deeper.
        return target.ItemType switch
        {
            WorkflowTreeviewItemType.WorkflowObject => DragDropEffects.None,
            WorkflowTreeviewItemType.WorkflowObjectManuell => DragDropEffects.None,
            WorkflowTreeviewItemType.Event => target.ParentObjektId != draggedItem.Parent.ParentObjektId ? DragDropEffects.None : DragDropEffects.Copy,
            WorkflowTreeviewItemType.EventManuell => target.ParentObjektId != draggedItem.Parent.ParentObjektId ? DragDropEffects.None : DragDropEffects.Copy,
            WorkflowTreeviewItemType.EventGroup => DragDropEffects.None,
            WorkflowTreeviewItemType.Workflow => target.Parent.ParentObjektId != draggedItem.Parent.ParentObjektId ? DragDropEffects.None : DragDropEffects.Copy,
            _ => throw new ArgumentOutOfRangeException()
        };
    }
}
