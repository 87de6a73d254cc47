/*
 * Runs queued tasks on thread-pool threads with at most the given number of worker loops at once.
 * QueueTask appends to a shared linked list and starts a new loop only while fewer loops than the
 * limit are counted. Each loop takes tasks from the front under the list lock and runs them
 * synchronously until the list is empty. After Cancel, the next loop that takes a task discards
 * it, clears the rest and resets the request.
 */
namespace melveFen.Workflows
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;

	public class WorkflowTaskScheduler
	{
		/// <summary>
		/// Marks the threads that are running one of this scheduler's loops; inline execution is
		/// refused on any other thread.
		/// </summary>
		[ThreadStatic]
		private static bool _currentThreadIsProcessingItems;
		private readonly LinkedList<Task> _tasks = new LinkedList<Task>();

		private readonly int _maxDegreeOfParallelism;
		private bool _cancelRequest;

		/// <summary>
		/// Counts the loops that are queued or running; it changes only under the list lock and
		/// stays between 0 and the limit.
		/// </summary>
		private int _delegatesQueuedOrRunning;

		public WorkflowTaskScheduler(int maxDegreeOfParallelism)
		{
			if (maxDegreeOfParallelism < 1) throw new ArgumentOutOfRangeException("maxDegreeOfParallelism");
			_maxDegreeOfParallelism = maxDegreeOfParallelism;
		}

		public bool HasScheduledTasks => this.GetScheduledTasks().Any();

		public int MaximumConcurrencyLevel => _maxDegreeOfParallelism;

		public void Cancel()
		{
			_cancelRequest = true;
		}

		public void QueueTask(Task task)
		{
			lock (_tasks)
			{
				_tasks.AddLast(task);
				if (_delegatesQueuedOrRunning < _maxDegreeOfParallelism)
				{
					++_delegatesQueuedOrRunning;
					NotifyThreadPoolOfPendingWork();
				}
			}
		}

		protected bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
		{
			if (!_currentThreadIsProcessingItems)
				return false;

			if (taskWasPreviouslyQueued)
				TryDequeue(task);

			try
			{
				// An InvalidOperationException from RunSynchronously, for example for a task that
				// was already started, makes this return false.
				task.RunSynchronously();
			}
			catch (InvalidOperationException)
			{
				return false;
			}
			
			return true;
		}

		protected bool TryDequeue(Task task)
		{
			lock (_tasks)
				return _tasks.Remove(task);
		}

		protected IEnumerable<Task> GetScheduledTasks()
		{
			bool lockTaken = false;

			try
			{
				Monitor.TryEnter(_tasks, ref lockTaken);

				if (lockTaken)
					return _tasks.ToArray();

				throw new NotSupportedException();
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(_tasks);
			}
		}

		private void NotifyThreadPoolOfPendingWork()
		{
			ThreadPool.UnsafeQueueUserWorkItem(_ =>
			{
				_currentThreadIsProcessingItems = true;
				try
				{
					while (true)
					{
						Task item;
						lock (_tasks)
						{
							if (_tasks.Count == 0)
							{
								// The counter is decremented on an empty list and on the cancel
								// path below, so QueueTask starts a new loop whenever one is free.
								--_delegatesQueuedOrRunning;
								break;
							}
							
							item = _tasks.First.Value;
							_tasks.RemoveFirst();

							if (_cancelRequest)
							{
								_tasks.Clear();
								_cancelRequest = false;
								--_delegatesQueuedOrRunning;
								break;
							}
						}

						TryExecuteTaskInline(item, false);
					}
				}
				finally
				{
					_currentThreadIsProcessingItems = false;
				}
			}, null);
		}
	}
}
