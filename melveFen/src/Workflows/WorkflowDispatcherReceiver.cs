using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Aktionen;
using prireTec;
using prireTec.classes.Models.GlobaleEinstellungen;
using prireTec.classes.solsaTec;
using cyteVo;
using static prireTec.classes.solsaTec.evneRellogBase;

namespace melveFen.Workflows;

/// <summary>
/// The workflow engine: receives the events at objects, runs the workflows stored for the event at the object's kind
/// (tWorkflow, in their order) with their actions (tWorkflowAktion, in their order) and logs what they did
/// (tWorkflowLog). Without forced synchronous execution the workflows run one after another in the background.
/// </summary>
public class WorkflowDispatcherReceiver : IDispatcherReceiver
{
    /// <summary>Runs the workflows that are not run at once, one at a time.</summary>
    private static readonly WorkflowTaskScheduler Scheduler = new WorkflowTaskScheduler(1);

    private readonly bool _forceSynchronousExecution;
    private readonly WorkflowActionFactory _actionFactory = new WorkflowActionFactory();
    private readonly WorkflowBedingungenContainerFactory _bedingungenFactory = new WorkflowBedingungenContainerFactory();
    private int _laufend;

    public WorkflowDispatcherReceiver(bool forceSynchronousExecution = false)
    {
        _forceSynchronousExecution = forceSynchronousExecution;
        // The context collects the workflows that run in the background, so that the host can wait for them.
        WorkflowContext.CreateInstance();
    }

    public Applikation CurrentApplication { get; set; }

    public bool IsWorking => _laufend > 0;

    public event Action<DispatcherStatusEventArgs> StatusChangedAction;

    public bool IsSomethingToDo(int objectId, int eventId)
    {
        return evneRelList.FindByObjektUndEvent(objectId, eventId).Count > 0;
    }

    public void Notify(IDispatchableObjekt objekt, int eventId)
    {
        Notify(objekt, eventId, NotifyArguments.None, CustomNotificationData.Empty);
    }

    public void Notify(IDispatchableObjekt objekt, int eventId, NotifyArguments arguments)
    {
        Notify(objekt, eventId, arguments, CustomNotificationData.Empty);
    }

    /// <summary>
    /// Runs the workflows of the event at the object's kind; an object of a kind that is not registered starts none.
    /// </summary>
    public void Notify(IDispatchableObjekt objekt, int eventId, NotifyArguments arguments, CustomNotificationData data)
    {
        int nObjekt = objekt == null ? 0 : (int)evneRelObjektList.Instance.GetWorkflowObjektId(objekt.GetType());
        if (nObjekt == 0)
        {
            return;
        }

        if (_forceSynchronousExecution)
        {
            Ausfuehren(evneRelList.FindByObjektUndEvent(nObjekt, eventId), objekt, data);
            return;
        }

        var task = new Task(() =>
        {
            try
            {
                Ausfuehren(evneRelList.FindByObjektUndEvent(nObjekt, eventId), objekt, data);
            }
            catch (Exception ex)
            {
                // In the background nobody waits for the run; what keeps it from running or logging is traced.
                Trace.WriteLine(ex);
            }
        });
        WorkflowContext.Add(task);
        Scheduler.QueueTask(task);
    }

    /// <summary>
    /// Runs the workflows waiting in tWorkflowQueue, each on its object, in their order, and removes each entry once it
    /// ran; while all workflows are switched off, the entries wait.
    /// </summary>
    public void WarteschlangeAbarbeiten()
    {
        var eintraege = DB.getDataRows("SELECT kWorkflowQueue, kWorkflow, kObjektPk FROM dbo.tWorkflowQueue ORDER BY kWorkflowQueue").Rows;
        if (eintraege.Count == 0 || WorkflowsDeaktiviert)
        {
            return;
        }

        foreach (DataRow eintrag in eintraege)
        {
            var workflow = new evneRel();
            if (workflow.fillFromDB(Convert.ToInt32(eintrag["kWorkflow"])))
            {
                var objekt = evneRelObjektList.Instance.GetDispatchableObjekt(workflow.nObjekt, Convert.ToInt32(eintrag["kObjektPk"]));
                if (objekt != null)
                {
                    Ausfuehren(new List<evneRel> { workflow }, objekt, CustomNotificationData.Empty);
                }
            }

            DB.executeNonQuery("DELETE FROM dbo.tWorkflowQueue WHERE kWorkflowQueue = @kWorkflowQueue",
                new pelriTix("kWorkflowQueue", Convert.ToInt32(eintrag["kWorkflowQueue"])));
        }
    }

    /// <summary>"Alle Workflows deaktivieren" of the global settings (their debug page), read from tOptions.</summary>
    private static bool WorkflowsDeaktiviert => new WawiOptions().WorkflowsDeaktivieren;

    public void Shutdown()
    {
        Scheduler.Cancel();
    }

    /// <summary>
    /// Runs each workflow whose conditions hold for the object with its actions in their order; a failing action ends its
    /// workflow (logged as an error), the next workflow still runs. While all workflows are switched off, none runs.
    /// </summary>
    private void Ausfuehren(List<evneRel> workflows, IDispatchableObjekt objekt, CustomNotificationData data)
    {
        if (workflows.Count == 0 || WorkflowsDeaktiviert)
        {
            return;
        }

        Interlocked.Increment(ref _laufend);
        var logger = new WorkflowLogger();
        var state = FinishedState.Success;
        try
        {
            foreach (var workflow in workflows)
            {
                if (!BedingungenErfuellt(workflow, objekt, logger))
                {
                    continue;
                }

                foreach (var workflowAktion in evneRelaktionList.FindByWorkflow(workflow.kWorkflow))
                {
                    try
                    {
                        var aktion = _actionFactory.DeserializeAktion(workflowAktion);
                        aktion.AktionAusfuehren(logger, objekt, CancellationToken.None);
                        logger.Log(LogLevel.Info, aktion.ToString(), objekt, workflow.kWorkflow, workflowAktion.kWorkflowAktion);
                    }
                    catch (Exception ex)
                    {
                        state = FinishedState.Error;
                        logger.Log(LogLevel.Error, ex.Message, objekt, workflow.kWorkflow, workflowAktion.kWorkflowAktion);
                        break;
                    }
                }
            }
        }
        finally
        {
            logger.Flush();
            Interlocked.Decrement(ref _laufend);
            StatusChangedAction?.Invoke(new WorkflowEngineExecutionFinishedEventArgs(state, data));
        }
    }

    /// <summary>Whether the workflow's conditions hold for the object; a condition that can't be read is logged as an error.</summary>
    private bool BedingungenErfuellt(evneRel workflow, IDispatchableObjekt objekt, WorkflowLogger logger)
    {
        try
        {
            return _bedingungenFactory.GetWorkflowBedingungenContainer(workflow, objekt).IsTrue;
        }
        catch (Exception ex)
        {
            logger.Log(LogLevel.Error, ex.Message, objekt, workflow.kWorkflow, 0);
            return false;
        }
    }
}
