/*
 * Keeps a fixed pool of worker tasks that drain a BlockingCollection of unstarted tasks, each
 * worker running one at a time on its own thread. The public Task completes once every worker has
 * exited and returns this queue. Stop closes the collection, and workers finish what remains
 * queued before exiting. StopAndWait also blocks until that point, while Dispose only stops.
 * Adding after Stop throws InvalidOperationException from BlockingCollection.Add.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace melveFen.Classes.Versand.SendungsdatenImport.Worker
{
    public class ProducerConsumerQueueBase : IDisposable
    {
        readonly BlockingCollection<Task> taskQ = new BlockingCollection<Task>();
        private System.Threading.Tasks.Task[] allTasks;
        public Task<ProducerConsumerQueueBase> Task;

        public ProducerConsumerQueueBase(int workerCount)
        {
            // With workerCount 0 no consumer starts, so WaitAll on the empty array returns at once
            // and queued tasks never run.
            allTasks = Enumerable.Range(0, workerCount).Select(i => System.Threading.Tasks.Task.Factory.StartNew(this.Consume)).ToArray();
            Task = System.Threading.Tasks.Task<ProducerConsumerQueueBase>.Factory.StartNew(() =>
            {
                System.Threading.Tasks.Task.WaitAll(allTasks);
                return this;
            });
        }

        protected Task Enqueue(Action action, CancellationToken cancelToken = default(CancellationToken))
        {
            // The token is bound to the task, so a cancellation before a worker reaches it makes
            // Consume skip the task.
            var t = new Task(action, cancelToken);
            taskQ.Add(t);
            return t;
        }

        protected Task<TResult> Enqueue<TResult>(Func<TResult> func, CancellationToken cancelToken = default(CancellationToken))
        {
            var t = new Task<TResult>(func, cancelToken);
            taskQ.Add(t);
            return t;
        }

        /// <summary>
        /// The task must be unstarted; otherwise RunSynchronously throws InvalidOperationException,
        /// which Consume swallows.
        /// </summary>
        protected Task<TResult> Enqueue<TResult>(Task<TResult> task)
        {
            taskQ.Add(task);
            return task;
        }

        protected Task Enqueue(Task task)
        {
            taskQ.Add(task);
            return task;
        }

        public void Stop()
        {
            taskQ.CompleteAdding();
        }

        public void StopAndWait()
        {
            Stop();
            Task.Wait();
        }

        public void Dispose()
        {
            Stop();
        }

        protected virtual void Consume()
        {
            // GetConsumingEnumerable blocks while the queue is empty and ends only after
            // CompleteAdding, once the queue is drained.
            foreach (var t in taskQ.GetConsumingEnumerable())
            {
                try
                {
                    if (!t.IsCanceled)
                    {
                        // An exception thrown by the action is stored in the task, not thrown
                        // here, so one failing item does not stop the worker.
                        t.RunSynchronously();
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
        }
    }
}
