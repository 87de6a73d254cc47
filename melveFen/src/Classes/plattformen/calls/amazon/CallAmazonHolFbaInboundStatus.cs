/*
 * Fetches Amazon FBA inbound shipment plan statuses for one user and imports them, at most once
 * per configured interval. The constructor resolves three services from the dependency resolver,
 * any of which may stay unset. Execute skips work when two of them are missing or the last sync is
 * too recent; otherwise it requests plans since a stored creation time, imports their statuses and
 * stamps the user with the sync time. WorkOnResult adds nothing.
 */
using System;
using System.Threading;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Entities.Amazon.View;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Threading;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices.FbaInbounds;
using CYLATRO.Wawi.Amazon.Client.Contracts.Dtos.FbaInbounds.ShipmentPlans;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.FbaInbounds;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.FbaInbounds;
using CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Enums.Options;
using CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;
using melveFen.Classes.plattformen.calls.DebugSession;

namespace melveFen.Classes.plattformen.calls.amazon
{
    public class CallAmazonHolFbaInboundStatus : AmazonCall
    {
        private readonly miroDex _user;
        private readonly IAmazonFbaInboundCallService? _inboundCallService;
        private readonly IMarktplatzOptionService? _optionService;
        private readonly IFbaInboundService? _fbaInboundService;

        public CallAmazonHolFbaInboundStatus(
            miroDex user,
            ICallProgress callProgress,
            ICallDebugSession debugSession,
            IPlattformAbgleichOptionen plattformAbgleichOptionen)
            : base(debugSession, plattformAbgleichOptionen)
        {
            CallProgress = callProgress;

            Callname = "Empfange Fba Inbound Status";
            // Log for Frontend
            CallProgress.doLog(Callname, 10);

            _user = user;
            // TryGetInstance leaves a service null when unavailable; Execute checks only the call
            // and option services before use.
            this.GetDependencyResolver().TryGetInstance(out _inboundCallService);
            this.GetDependencyResolver().TryGetInstance(out _optionService);
            this.GetDependencyResolver().TryGetInstance(out _fbaInboundService);
        }

        public override bool Execute()
        {
            if (_inboundCallService == null || _optionService == null)
            {
                // Reports success without syncing, so missing services never fail the call.
                return true;
            }

            var syncDurationInMinutes = _optionService.GetNumberValue(AmazonOption.FbaInboundStatusSyncDurationInMinutes, 4);
            // With the default 4 minutes and a last sync 3 minutes ago, the stamp is later than
            // now minus 4, so this is true and the sync is skipped.
            var lastInboundStatusSyncLongerThenSyncOption = _user.dLastFbaInboundStatusSyncUtc > DateTime.UtcNow.AddMinutes(-syncDurationInMinutes);
            if (lastInboundStatusSyncLongerThenSyncOption)
            {
                return true;
            }

            try
            {
                var syncInfo = _fbaInboundService!.FbaInboundStatusSyncInfoService.FindByFbaInboundStatus(FbaInboundStatus.NotShippedAndNotInProggress);
                // The Erstellt value of the stored sync info bounds the plan query, and RunSync
                // blocks until the async request completes.
                var inboundStatus = _inboundCallService.GetShipmentPlanListAsync(new AmazonUserKey(_user.kUser), syncInfo.Erstellt, CancellationToken.None).RunSync();
                _fbaInboundService!.FbaInboundSyncService.ImportStatusAsync(inboundStatus.Data.PlanList).RunSync();
            }
            catch (Exception ex)
            {
                dbPf_logbuch.doLog(
                    oUser.kUser,
                    "FbaInbound Status",
                    "Status Import Error",
                    ex.Message);
            }

            // Stamped even after a logged failure, so a failed import waits for the next interval.
            _user.dLastFbaInboundStatusSyncUtc = DateTime.UtcNow;
            _user.Save();
            return true;
        }

        public override bool WorkOnResult()
        {
            return true;
        }
    }
}
