using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall;

/// <summary>
///     Simple static utility class that allows execution of an async call
///     synchronously by blocking the call without dead locking. Supports
///     only calls with async code that does not require a dispatcher.
/// </summary>
internal static class AsyncHelpers
{
    /// <summary>
    ///     Executes an async Task method which has a void return value synchronously
    ///     USAGE: AsyncHelpers.RunSync(() => MethodAsync());
    /// </summary>
    /// <param name="task">Task method to execute</param>
    /// <param name="timeout">Optionally specified timeout</param>
    public static void RunSync(Func<Task> task, TimeSpan? timeout = null)
    {
        var oldContext = SynchronizationContext.Current;
        var customSyncContext = new CustomSynchronizationContext(task);
        try
        {
            SynchronizationContext.SetSynchronizationContext(customSyncContext);
            // Blocks the calling thread by pumping posted continuations here until the task
            // signals completion.
            customSyncContext.Run(timeout);
        }
        finally
        {
            // Restores the caller's context even when Run throws a task exception or a timeout.
            SynchronizationContext.SetSynchronizationContext(oldContext);
        }
    }

    /// <summary>
    ///     Executes an async Task method which has a T return value synchronously
    ///     USAGE: T result = AsyncHelpers.RunSync(() => MethodAsync());
    /// </summary>
    /// <typeparam name="T">Return Type</typeparam>
    /// <param name="task">Task<T> method to execute</param>
    /// <param name="timeout">Optionally specified timeout</param>
    public static T RunSync<T>(Func<Task<T>> task, TimeSpan? timeout = null)
    {
        var result = default(T);

        // The result is captured through a closure; if the task faults, the exception propagates
        // and the default value is never returned.
        RunSync(async () => { result = await task(); },
            timeout);

        return result;
    }

    /// <summary>
    ///     Custom SynchronizationContext to run async tasks using this custom context
    /// </summary>
    private class CustomSynchronizationContext : SynchronizationContext
    {
        private readonly ConcurrentQueue<Tuple<SendOrPostCallback, object>> _items =
            new ConcurrentQueue<Tuple<SendOrPostCallback, object>>();

        private readonly Func<Task> _task;
        private readonly AutoResetEvent _workItemsWaiting = new AutoResetEvent(false);
        private ExceptionDispatchInfo? _caughtException;
        private bool _done;

        public CustomSynchronizationContext(Func<Task> task)
        {
            _task = task ?? throw new ArgumentNullException(nameof(task),
                @"Bitte denken Sie daran, eine auszuführende Task zu übergeben");
        }

        public override void Post(SendOrPostCallback function, object state)
        {
            _items.Enqueue(Tuple.Create(function, state));
            _workItemsWaiting.Set();
        }

        public void Run(TimeSpan? timeout = null)
        {
            // The task itself is the first queued item, so it starts on the pumping thread under
            // this context.
            Post(async _ =>
            {
                try
                {
                    // ConfigureAwait(false) lets later continuations run on pool threads instead
                    // of queuing here, which avoids a deadlock.
                    await _task().ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    _caughtException = ExceptionDispatchInfo.Capture(ex);
                    throw;
                }
                finally
                {
                    // Completion is posted as a work item, so the loop ends only after everything
                    // queued before it has run.
                    Post(forgot => { _done = true; }, null);
                }
            }, null);

            var startTime = DateTime.Now;

            while (!_done)
            {
                if (_items.TryDequeue(out var task))
                {
                    task.Item1(task.Item2);
                    if (_caughtException != null)
                    {
                        // A fault is rethrown on the waiting thread with its original stack trace.
                        _caughtException.Throw();
                    }
                }
                else
                {
                    if (timeout.HasValue)
                    {
                        // The timeout is checked only while the queue is empty, so a long running
                        // work item is not interrupted.
                        var durationTaskisWorking = DateTime.Now - startTime;
                        var taskDuration = timeout;
                        if (taskDuration.HasValue && durationTaskisWorking > taskDuration.GetValueOrDefault())
                        {
                            _caughtException = ExceptionDispatchInfo.Capture(
                                new TimeoutException(@"Die Aufgabe wurde nicht rechtzeitig abgeschlossen"));
                            _caughtException.Throw();
                        }
                    }

                    // Wakes at least every 2 seconds to recheck the timeout, so timeouts overshoot
                    // by up to about 2 seconds.
                    _workItemsWaiting.WaitOne(2000);
                }
            }
        }

        public override void Send(SendOrPostCallback function, object state)
        {
            // Synchronous sends would block the one pumping thread, so they are refused.
            throw new NotSupportedException(@"Kann nicht an denselben Thread gesendet werden");
        }

        public override SynchronizationContext CreateCopy()
        {
            // Copies return the same instance so all continuations share one queue.
            return this;
        }
    }
}
