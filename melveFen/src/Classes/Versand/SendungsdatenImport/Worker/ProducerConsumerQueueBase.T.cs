/*
 * Generic queue that pairs each enqueued item with the task processing it. Enqueue wraps
 * action(item) in a closure, hands it to the base queue and returns both as a TaskItem.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;

namespace melveFen.Classes.Versand.SendungsdatenImport.Worker
{
    public class ProducerConsumerQueueBase<T> : ProducerConsumerQueueBase
    {
        readonly List<TaskItem<T>> taskItems = new List<TaskItem<T>>();
        public readonly ReadOnlyCollection<TaskItem<T>> TaskItems;

        public ProducerConsumerQueueBase(int workerCount) : base(workerCount)
        {
            // The read-only wrapper is a view over the list, so it reflects any later changes to
            // that list.
            TaskItems = new ReadOnlyCollection<TaskItem<T>>(taskItems);
        }

        public TaskItem<T> Enqueue(T item, Action<T> action, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The closure captures item, so the worker calls action with that same value when the
            // task runs.
            return new TaskItem<T>(Enqueue(() => action(item), cancellationToken), item);
        }
    }

    /// <summary>
    /// Immutable pair of a queued task and the item it processes, which lets callers match a result
    /// or fault back to its input.
    /// </summary>
    public class TaskItem<T>
    {
        public readonly Task Task;
        public readonly T Item;

        public TaskItem(Task task, T item)
        {
            Task = task;
            Item = item;
        }
    }
}
