/*
 * Runs queued items on a fixed set of background threads sharing one queue guarded by _lock. Each
 * item is passed to DoWork subscribers, and any exception goes to Error while the thread keeps
 * going. Stop queues one null per thread, so each thread exits after finishing items queued ahead
 * of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace melveFen.Classes.Versand.SendungsdatenImport.Worker
{
    internal class QueueWorker<T>
        where T : class
    {
        readonly Thread[] _workers;
        readonly Queue<T> _tasks;
        readonly object _lock;

        public event EventHandler<QueueWorkerDoWorkEventArgs> DoWork;
        protected virtual void OnDoWork(T task)
        {
            EventHandler<QueueWorkerDoWorkEventArgs> handler = DoWork;
            if (handler != null)
                handler(this, new QueueWorkerDoWorkEventArgs(task));
        }

        public event EventHandler<QueueWorkerErrorEventArgs> Error;
        protected virtual void OnError(T task, Exception error)
        {
            EventHandler<QueueWorkerErrorEventArgs> handler = Error;
            if (handler != null)
                handler(this, new QueueWorkerErrorEventArgs(task, error));
        }


        public QueueWorker() : this(1) { }

        public QueueWorker(int workerCount)
        {
            _tasks = new Queue<T>();
            _lock = new object();

            _workers = new Thread[workerCount];

            // Threads start at once and are background threads, so they never keep the process
            // alive.
            for (var i = 0; i < workerCount; i++)
                (_workers[i] = new Thread(Consume)
                {
                    IsBackground = true
                }).Start();
        }

        public bool IsAlive
        {
            get { return _workers.Any(s => s.IsAlive); }
        }

        public void EnqueueTask(T task)
        {
            lock (_lock)
            {
                _tasks.Enqueue(task);
                // Wakes one waiting consumer for each item added.
                Monitor.Pulse(_lock);
            }
        }

        public void Stop()
        {
            // Each null stops exactly one consumer, since a consumer returns on the first null it
            // dequeues.
            for (var i = _workers.Length; i-- > 0; )
            {
                EnqueueTask(default(T));
            }
        }

        private void Consume()
        {
            while (true)
            {
                T task;

                lock (_lock)
                {
                    // The loop re-checks the count after waking instead of assuming an item is
                    // there.
                    while (_tasks.Count == 0)
                        Monitor.Wait(_lock);

                    task = _tasks.Dequeue();
                }

                // A null queued directly through EnqueueTask also stops a thread.
                if (task == null)
                    return;

                try
                {
                    // Runs outside the lock, so other threads can dequeue while this item is
                    // processed.
                    OnDoWork(task);
                }
                catch (Exception error)
                {
                    OnError(task, error);
                }
            }
        }
    }
}
