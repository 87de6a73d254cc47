/*
 * Moves a fulfiller's login onto a current API token and fetches product attributes once, after an
 * update to 1.6.31. Run leaves at once for non-fulfillers. When the user is logged in without an
 * API token, it renews the login through the resolved IDraderioUpdateService, and then it calls
 * the attribute fetch.
 */
using System;
using System.Runtime.CompilerServices;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Draderio;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Updates;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Draderio.Ui.Fulfiller;
using CYLATRO.Wawi.FulfillmentNetwork.Module.Business.Core.Exceptions;
using melveFen.Classes.Update.Interface;

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.DraderioFulfillerFetchAttributesUpdateTask
{

    //Updatetask aktualisiert bzw. reloggt den user das erste mal auf einen neuen hubtoken.

    public class DraderioFulfillerFetchAttributesUpdateTask : IPostVersionedUpdateTaskGui
    {
        private readonly int _sorting;
        private readonly Version _startVersion = new Version(1, 6, 31);
        public int Sort => _sorting;

        public Version StartVersion => _startVersion;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Run(IntPtr ownerHandle)
        {
            Login.Invalidate();
            if (!Login.IsFulfiller) return;

            if (Login.IsLoggedIn && string.IsNullOrEmpty(Login.Current.ApiToken))
            {
                var resolver = new InstanceResolver();
                var updatesDistribution = resolver.GetInstance<IDraderioUpdateService>();
                updatesDistribution.ExecuteRenewDraderioLogin(null);
            }

            // The check is repeated after the renewal, so a login that is no longer a fulfiller by
            // then skips the fetch.
            if (!Login.IsFulfiller) return;

            //Als Fulfiller am besten einmalig den fetch starten.
            var success = Products.FetchProductAttributes();
            if (!success)
            {
                // A failed fetch ends the task with this exception instead of a normal return.
                throw new DraderioUpdateException("Die DRADERIO Identifieren konnten nicht aktualisiert werden.");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunSilentForTester()
        {
        }
    }
}
