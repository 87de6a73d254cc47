/*
 * Makes the base queue's protected Enqueue overloads public for actions, functions and existing
 * Task<TResult> objects, and each overload simply forwards to the base.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace melveFen.Classes.Versand.SendungsdatenImport.Worker
{
    public class ProducerConsumerQueue : ProducerConsumerQueueBase
    {
        public ProducerConsumerQueue(int workerCount) : base(workerCount)
        {
        }

        /// <summary>
        /// The new modifier hides the protected base member so outside callers can enqueue. The
        /// returned task is created unstarted, and a worker runs it later.
        /// </summary>
        public new System.Threading.Tasks.Task Enqueue(Action action, CancellationToken cancelToken = default(CancellationToken))
        {
            return base.Enqueue(action, cancelToken);
        }

        public new System.Threading.Tasks.Task<TResult> Enqueue<TResult>(Func<TResult> func, CancellationToken cancelToken = default(CancellationToken))
        {
            return base.Enqueue(func, cancelToken);
        }

        public new System.Threading.Tasks.Task<TResult> Enqueue<TResult>(System.Threading.Tasks.Task<TResult> task)
        {
            return base.Enqueue(task);
        }
    }
}
