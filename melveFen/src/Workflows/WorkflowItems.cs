using System.Collections.Generic;

namespace melveFen.Workflows
{
    /// <summary>
    /// Ein Workflow-Ereignis, das der Benutzer an den gewählten Objekten einer Liste auslöst: die Nummer des Ereignisses
    /// und die Schlüssel der Objekte.
    /// </summary>
    public class WorkflowItems
    {
        public WorkflowItems(int dispatcherEventInfoId, IList<int> objektPks)
        {
            DispatcherEventInfoId = dispatcherEventInfoId;
            ObjektPks = objektPks;
        }

        public int DispatcherEventInfoId { get; }

        public IList<int> ObjektPks { get; }
    }
}
