/*
 * Returns the dispatchable output object for a given workflow object ID.
 */
using CYLATRO.Data.Contracts.TransferObjects.Workflow;

using cyteVo;

namespace melveFen.Models.PropertyProxy.Auftrag
{
    public interface IWorkflowAusgabeObjekt
    {
        IDispatchableObjekt GetAusgabeObjekt(WorkflowObjectId nObjekt);
    }
}
