/*
 * Runs submitted work one item at a time on a single background task that keeps one ListLabel
 * instance open while it runs. The ProcessAsync overloads wrap callers' actions as unstarted tasks
 * and queue them; the Process overloads also block until the item has run. Stop ends intake and
 * waits for the worker to drain the queue.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using evrilix.ListLabel22;

namespace JalteVan.LL
{
    internal class ListLabelWorker : IDisposable
    {
        /// <summary>
        /// Lazy defers creating the instance, and with it starting the worker thread, until
        /// Instance is first read.
        /// </summary>
        private static readonly Lazy<ListLabelWorker> _Instance;
        private readonly BlockingCollection<Task> _Queue;
        private readonly Task _WorkerTask;

        static ListLabelWorker()
        {
            _Instance = new Lazy<ListLabelWorker>(() => new ListLabelWorker());
        }

        private ListLabelWorker()
        {
            _Queue = new BlockingCollection<Task>();
            // The consumer loop starts as soon as the single instance is built, so queued tasks
            // run without a separate start call.
            _WorkerTask = Task.Factory.StartNew(ProcessQueue);
        }

        public static ListLabelWorker Instance
        {
            get { return _Instance.Value; }
        }

        public void Dispose()
        {
            Stop();
        }

        public void Process(Action action)
        {
            var task = ProcessAsync(action);
            // Blocks the caller until the worker has run the action; exceptions from the action
            // surface here wrapped in an AggregateException.
            task.Wait();
        }

        public T Process<T>(Func<T> action)
        {
            return ProcessAsync(action).Result;
        }

        public Task<T> ProcessAsync<T>(Task<T> task)
        {
            // The task must be unstarted, because the worker starts it with RunSynchronously;
            // adding after Stop throws InvalidOperationException.
            _Queue.Add(task);
            return task;
        }

        public Task<T> ProcessAsync<T>(Func<T> action)
        {
            return ProcessAsync(new Task<T>(action));
        }

        public Task ProcessAsync(Action action)
        {
            var task = new Task(action);
            _Queue.Add(task);
            return task;
        }

        public void Stop()
        {
            // After CompleteAdding, the consuming loop ends once the remaining tasks are taken, so
            // queued work still runs before Wait returns.
            _Queue.CompleteAdding();
            _WorkerTask.Wait();
            _WorkerTask.Dispose();
        }

        private void ProcessQueue()
        {
            // The ListLabel instance stays alive for the whole loop and is disposed only after the
            // queue is finished.
            using (new ListLabel())
            {
                foreach (var currentTask in _Queue.GetConsumingEnumerable())
                {
                    try
                    {
                        if (currentTask != null && !currentTask.IsCanceled && !currentTask.IsCompleted)
                        {
                            // RunSynchronously throws InvalidOperationException if the task was
                            // started or canceled after the check; the empty catch lets the loop
                            // continue with the next item.
                            currentTask.RunSynchronously();
                        }
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
        }
    }
}
