using System.Threading.Tasks;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Sync;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio
{
    /// <summary>
    /// Starts the sync with the fulfilment network by hand (the log view's buttons), through the network service the
    /// start registers (029's FulfillmentNetwork).
    /// </summary>
    public static class SyncService
    {
        /// <summary>Runs the network's worker once, unless it is running already.</summary>
        public static async Task<DraderioSyncResult> SynchroniseAsync()
        {
            var fulfillmentNetwork = DiContainer.Instance.GetInstance<IFulfillmentNetwork>();
            if (fulfillmentNetwork.IsWorking)
            {
                return DraderioSyncResult.OtherComponentActive;
            }

            await fulfillmentNetwork.WorkerCall();
            return DraderioSyncResult.Success;
        }

        /// <summary>The number of failed tasks that can be run again.</summary>
        public static Task<int> GetFailedCountAsync()
        {
            // Stand-in: no file keeps the network's failed tasks (FulfillmentNetwork.tVorgang is named only by its size), so none waits.
            return Task.FromResult(0);
        }

        /// <summary>Runs the failed tasks again.</summary>
        public static Task<DraderioSyncResult> RetryFailedAsync()
        {
            // Stand-in: see GetFailedCountAsync; the worker runs again, which asks the network for the tasks it has not done.
            return SynchroniseAsync();
        }
    }
}
