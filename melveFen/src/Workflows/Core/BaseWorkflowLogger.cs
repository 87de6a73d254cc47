using System;
using melveFen.Workflows.Core.Interfaces;
using cyteVo;
using static prireTec.classes.solsaTec.evneRellogBase;

namespace melveFen.Workflows.Core;

/// <summary>
/// Base of the workflow log writers: every overload ends in <see cref="AddLogMessage"/> with what is known of the
/// object (its key and what it shows), the workflow and the action.
/// </summary>
public abstract class BaseWorkflowLogger : IWorkflowLogger
{
    public Guid Guid { get; set; }

    public void Log(LogLevel level, string message)
    {
        AddLogMessage(level, message, string.Empty, 0, 0, 0);
    }

    public void Log(LogLevel level, string message, int kWorkflow)
    {
        AddLogMessage(level, message, string.Empty, 0, kWorkflow, 0);
    }

    public void Log(LogLevel level, string message, IDispatchableObjekt dispatchableObjekt)
    {
        Log(level, message, dispatchableObjekt, 0, 0);
    }

    public void Log(LogLevel level, string message, IDispatchableObjekt dispatchableObjekt, int kWorkflow)
    {
        Log(level, message, dispatchableObjekt, kWorkflow, 0);
    }

    public void Log(LogLevel level, string message, IDispatchableObjekt dispatchableObjekt, int kWorkflow, int workflowAktionId)
    {
        string displayValue = (dispatchableObjekt as IBrowsableObject)?.DisplayValue ?? dispatchableObjekt?.BrowsePK.ToString() ?? string.Empty;
        AddLogMessage(level, message, displayValue, dispatchableObjekt?.BrowsePK ?? 0, kWorkflow, workflowAktionId);
    }

    public abstract void Flush();

    protected abstract void AddLogMessage(LogLevel level, string message, string displayValue, int objektPk, int kWorkflow,
        int workflowAktionId);
}
