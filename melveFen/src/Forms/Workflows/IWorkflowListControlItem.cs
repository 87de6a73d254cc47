/*
 * Contract for a list item that holds a DataSource and a Workflow, can collapse or expand, enables
 * its up and down buttons, and reports removal and notifications through settable callbacks; Init
 * supplies a PropertyHelper.
 */
using System;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Workflows
{
    public interface IWorkflowListControlItem<T>
    {
        Action<IWorkflowListControlItem<T>> OnRemove { get; set; }

        Action<NotifyEventArgs> OnNotify { get; set; }

        T DataSource { get; set; }

        evneRel Workflow { get; set; }

        void Collapse();
        void Expand();
        void SetButtonState(bool enableUp, bool enableDown);

        bool IsVirgin { get; }

        void Init(PropertyHelper propertyHelper);
    }
}
