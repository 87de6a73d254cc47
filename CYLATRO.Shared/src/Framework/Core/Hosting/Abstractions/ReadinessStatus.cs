using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Framework.Core.Hosting.Abstractions
{
    /// <summary>
    /// Readiness of the host, shared as one instance by the host and its services: the host sets
    /// the whole host available and reports each category (such as "DatabaseInitialization") ready
    /// once it is; services ask or wait for them.
    /// </summary>
    public class ReadinessStatus
    {
        private readonly ConcurrentDictionary<string, TaskCompletionSource<bool>> _categories = new ConcurrentDictionary<string, TaskCompletionSource<bool>>(StringComparer.OrdinalIgnoreCase);

        private volatile bool _isAvailable;

        /// <summary>
        /// True once the host is ready to serve.
        /// </summary>
        public bool IsAvailable
        {
            get => this._isAvailable;
            set => this._isAvailable = value;
        }

        /// <summary>
        /// Reports the category ready; waiting callers resume.
        /// </summary>
        public void SetCategoryReady(string category)
        {
            this.GetCategory(category).TrySetResult(true);
        }

        /// <summary>
        /// Waits until the category is ready: true when it is, false when the timeout passes first.
        /// </summary>
        public async Task<bool> WaitForCategoryAsync(string category, TimeSpan timeout, CancellationToken cancellationToken = default)
        {
            var ready = this.GetCategory(category).Task;
            if (ready.IsCompleted)
            {
                return true;
            }

            var finished = await Task.WhenAny(ready, Task.Delay(timeout, cancellationToken)).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();
            return finished == ready;
        }

        private TaskCompletionSource<bool> GetCategory(string category)
        {
            return this._categories.GetOrAdd(category, _ => new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously));
        }
    }
}
