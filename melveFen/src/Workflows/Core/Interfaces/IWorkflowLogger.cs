/*
 * Logs a message at a level, with overloads that add a workflow id, a dispatchable object and an
 * action id in growing detail; Flush and a settable Guid complete the contract.
 */
using System;
using prireTec.classes.solsaTec;
using cyteVo;

namespace melveFen.Workflows.Core.Interfaces;

public interface IWorkflowLogger
{
    void Log(evneRellogBase.LogLevel level, string message);
    void Log(evneRellogBase.LogLevel level, string message, int kWorkflow);
    void Log(evneRellogBase.LogLevel level, string message, IDispatchableObjekt dispatchableObjekt);
    void Log(evneRellogBase.LogLevel level, string message, IDispatchableObjekt dispatchableObjekt, int kWorkflow);
    void Log(evneRellogBase.LogLevel level, string message, IDispatchableObjekt dispatchableObjekt, int kWorkflow, int workflowAktionId);
    void Flush();
    Guid Guid { get; set; }
}
