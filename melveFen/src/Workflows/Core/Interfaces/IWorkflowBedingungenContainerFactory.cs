/*
 * Builds a WorkflowBedingungenContainer from workflow data and a dispatchable object.
 */
using prireTec.classes.solsaTec;
using cyteVo;

namespace melveFen.Workflows.Core.Interfaces;

public interface IWorkflowBedingungenContainerFactory
{
    WorkflowBedingungenContainer GetWorkflowBedingungenContainer(evneRel workflowdaten, IDispatchableObjekt objekt);
}
