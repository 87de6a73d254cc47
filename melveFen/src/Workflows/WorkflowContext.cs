using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using cyteVo;

namespace melveFen.Workflows;

/// <summary>
/// Event Args for the Start/Run/Finish Event is used to notify all Workflows about current status 
/// </summary>
public class WorkflowEngineExecutionFinishedEventArgs : DispatcherStatusEventArgs
{
    public WorkflowEngineExecutionFinishedEventArgs(FinishedState finishedState, CustomNotificationData data) : base(data)
    {
        State = finishedState;
    }

    public FinishedState State { get; private set; }
}

public sealed class WorkflowContext
{
    private readonly List<Task> _tasks = [];
    private readonly object _tasksLock = new object();

    private WorkflowContext(){}
    private static readonly Lazy<WorkflowContext> InstanceFactory = new(() => new WorkflowContext());
    
    public static WorkflowContext CreateInstance()
        => InstanceFactory.Value;


    private void AddTask(Task task)
    {
        lock (_tasksLock)
        {
            _tasks.Add(task);
        }
    }

    /// <summary>
    /// Copy and clear under one lock so a concurrent Add lands either in this batch or the next,
    /// never lost.
    /// </summary>
    private Task[] GetAndClearTasks()
    {
        lock (_tasksLock)
        {
            var tasks = _tasks.ToArray();
            _tasks.Clear();
            return tasks;
        }
    }

    /// <summary>
    /// Adds a new task to the workflow context if an instance exists.
    /// </summary>
    /// <param name="task">The task to add to the workflow context. Cannot be null.</param>
    public static void Add(Task task)
    {
        // Tasks are silently dropped until CreateInstance has been called once; Add never creates
        // the instance itself.
        if (InstanceFactory.IsValueCreated)
        {
            InstanceFactory.Value.AddTask(task);
        }
    }

    public static void Add(IEnumerable<Task> tasklist)
    {
        foreach (var task in tasklist)
        {
            Add(task);
        }
    }

    /// <summary>
    /// Completes when all collected tasks finish, also those added while it waits (workflows that a
    /// running workflow starts), or after 30 minutes, whichever is first. It never
    /// throws for faulted tasks or cancellation, since WhenAny returns the winner without observing
    /// it. Tasks are removed before waiting, so a later call only sees tasks added afterwards.
    /// </summary>
    public async Task WaitPendingWorkflowsAsync(CancellationToken ct)
    {
        var timeout = Task.Delay(TimeSpan.FromMinutes(30), ct);
        Task[] tasks;
        while ((tasks = GetAndClearTasks()).Length > 0
            && await Task.WhenAny(Task.WhenAll(tasks), timeout).ConfigureAwait(false) != timeout)
        {
        }
    }
}
