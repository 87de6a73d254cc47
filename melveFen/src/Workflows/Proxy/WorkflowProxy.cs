using melveFen.Forms.Background.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Proxy
{
    /// <summary>
    /// A workflow (tWorkflow) as the log's and the queue's filters offer it; the empty one stands for all workflows.
    /// </summary>
    public class WorkflowProxy
    {
        /// <summary>All workflows: the filter's entry that restricts nothing (kWorkflow 0).</summary>
        public WorkflowProxy()
        {
            Name = HintergrundProzesseResources.WorkflowProxy_WorkflowProxy_Alle_Workflows;
        }

        public WorkflowProxy(evneRel workflow)
        {
            kWorkflow = workflow.kWorkflow;
            Name = workflow.cName;
        }

        public int kWorkflow { get; }

        public string Name { get; }

        public override string ToString() => Name;
    }
}
