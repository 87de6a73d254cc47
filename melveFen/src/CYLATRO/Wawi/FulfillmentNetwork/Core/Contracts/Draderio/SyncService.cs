using System.Threading.Tasks;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Sync;
using melveFen.Classes.TorveTo;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio
{
    /// <summary>
    /// Starts the sync with the fulfilment network by hand (the log view's buttons), through the network service the
    /// start registers (029's FulfillmentNetwork), under the network's exclusive session (<see cref="TorveToSessionManager"/>;
    /// the retry under its own, <see cref="TorveToRetrySessionManager"/>): while another component holds it, or the
    /// network's worker is running, nothing starts.
    /// </summary>
    public static class SyncService
    {
        /// <summary>Runs the network's worker once, unless another component is syncing.</summary>
        public static async Task<DraderioSyncResult> SynchroniseAsync()
        {
            var fulfillmentNetwork = DiContainer.Instance.GetInstance<IFulfillmentNetwork>();
            var session = new TorveToSessionManager();
            if (fulfillmentNetwork.IsWorking || !session.StartUniqueFulfillmentSession())
            {
                return DraderioSyncResult.OtherComponentActive;
            }

            try
            {
                await fulfillmentNetwork.WorkerCall();
                return DraderioSyncResult.Success;
            }
            finally
            {
                session.EndUniqueFulfillmentSession();
            }
        }

        /// <summary>The number of failed tasks that can be run again.</summary>
        public static Task<int> GetFailedCountAsync()
        {
            // Stand-in: no file keeps the network's failed tasks (FulfillmentNetwork.tVorgang is named only by its size), so none waits.
            return Task.FromResult(0);
        }

        /// <summary>Runs the failed tasks again, unless another component is retrying.</summary>
        public static async Task<DraderioSyncResult> RetryFailedAsync()
        {
            var fulfillmentNetwork = DiContainer.Instance.GetInstance<IFulfillmentNetwork>();
            var session = new TorveToRetrySessionManager();
            if (fulfillmentNetwork.IsWorking || !session.StartUniqueFulfillmentRetrySession())
            {
                return DraderioSyncResult.OtherComponentActive;
            }

            try
            {
                // Stand-in: see GetFailedCountAsync; the worker runs again, which asks the network for the tasks it has not done.
                await fulfillmentNetwork.WorkerCall();
                return DraderioSyncResult.Success;
            }
            finally
            {
                session.EndUniqueFulfillmentRetrySession();
            }
        }
    }
}
