/*
 * Describes a cancellable background job with progress text, creation, start and completion times,
 * the running task and a restart operation.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace melveFen.Classes.Background
{
    public interface IBackgroundProcess
    {
        string ProgressMessage { get; }
        string Description { get; }
        DateTime Created { get; }
        /// <summary>
        /// Nullable and settable, unlike Created, so they stay null until assigned.
        /// </summary>
        DateTime? Started { get; set; }
        DateTime? Completed { get; set; }
        Task Task { get; }
        CancellationTokenSource CancellationTokenSource { get; }
        bool Restart();
    }
}
