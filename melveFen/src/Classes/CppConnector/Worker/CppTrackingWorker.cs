/*
 * Registers shipping packages with the core connector's tracking service and then asks it to
 * update tracking information. Start returns without work when the connector is unavailable or no
 * ITrackingService resolves. The package ids come from FindByPackageServer(0), any error message
 * is written to Trace, and TryUpdateInformation runs only if FindFirst(1) yields any entry.
 */
using System.Diagnostics;
using System.Linq;
using CYLATRO.Wawi.TrackAndTrace.Contracts;
using CYLATRO.Wawi.TrackAndTrace.Contracts.Result;
using melveFen.WawiKern;
using prireTec.classes.solsaTec.Shipping;
using CYLATRO.Infrastructure.Ioc;

namespace melveFen.Classes.CppConnector.Worker;

public class CppTrackingWorker
{
    public CppTrackingWorker()
    {
    }

    public void Start()
    {
        if (!WawiCoreConnector.IsAvailable)
        {
            return;
        }

        if (!this.GetDependencyResolver().TryGetInstance<ITrackingService>(out var trackingService))
        {
            return;
        }

        TryUpdatePackages(trackingService);
    }

    private void TryUpdatePackages(ITrackingService trackingService)
    {
        var packageIds = cylatroPackageList.FindByPackageServer(0).Select(package => package.kVersand).ToArray();
        var registerResult = trackingService.TryRegisterPackages(packageIds);

        // A registration error is only traced, and the update step below still runs.
        if (registerResult.HasError)
        {
            Trace.WriteLine(registerResult.Message);
        }

        if (cylatroPackageList.FindFirst(1).Any())
        {
            var updateResult = trackingService.TryUpdateInformation();

            if (updateResult.HasError)
            {
                Trace.WriteLine(updateResult.Message);
            }
        }
    }
}
