/*
 * Keeps at most one Amazon sync session manager and exposes starting and stopping it as already
 * completed tasks. TryStartSessionAsync refuses while a manager is held, and drops a new manager
 * whose StartSession fails, so the field is set only after a successful start. StopSessionAsync
 * ends any held session and clears the field so a later start can succeed. The cancellation tokens
 * are not consulted.
 */
using System.Threading;
using System.Threading.Tasks;
using melveFen.Classes.UniqueSessionManager;
using CYLATRO.Wawi.CoreConnector.Contracts;
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;

namespace melveFen.Classes.CppConnector
{
    internal sealed class AmazonSyncSessionService : IAmazonSyncSessionService
    {
        #region Private Fields

        private UniqueAmazonAbgleichSessionManager _uniqueAmazonAbgleichSessionManager;
        
        #endregion Private Fields

        #region Implemented Interfaces

        #region IAmazonSyncSessionService

        /// <inheritdoc />
        public Task<bool> TryStartSessionAsync(string info, CancellationToken cancellationToken = default)
        {
            if (_uniqueAmazonAbgleichSessionManager != null)
            {
                return Task.FromResult(false);
            }

            _uniqueAmazonAbgleichSessionManager = new UniqueAmazonAbgleichSessionManager(info);
            if (_uniqueAmazonAbgleichSessionManager.StartSession())
            {
                return Task.FromResult(true);
            }

            // Clearing here lets a later call try again instead of being refused by the
            // held-manager check.
            _uniqueAmazonAbgleichSessionManager = null;
            return Task.FromResult(false);
        }

        /// <inheritdoc />
        public Task StopSessionAsync(CancellationToken cancellationToken = default)
        {
            _uniqueAmazonAbgleichSessionManager?.EndSession();
            _uniqueAmazonAbgleichSessionManager = null;
            return Task.CompletedTask;
        }

        #endregion IAmazonSyncSessionService

        #endregion Implemented Interfaces
    }
}
