// Stand-in for the tracking cloud (the vendor's service, not reachable here): every call answers that it cannot be reached.
using System.Net;
using CYLATRO.Wawi.TrackAndTrace.Contracts;
using CYLATRO.Wawi.TrackAndTrace.Contracts.Result;

namespace TrackingCloud
{
    public class TrackingService : ITrackingService
    {
        public TrackingClientOperationResult TryRegisterPackages(int[] packageIds)
        {
            return NichtErreichbar();
        }

        public TrackingClientOperationResult TryRegisterPackage(int packageId)
        {
            return NichtErreichbar();
        }

        public TrackingClientOperationResult TryUpdateInformation()
        {
            return NichtErreichbar();
        }

        public TrackingClientOperationResult TryManuallySolvePackage(int packageId)
        {
            return NichtErreichbar();
        }

        private static TrackingClientOperationResult NichtErreichbar()
        {
            var result = new TrackingClientOperationResult();
            result.SetError("Die Tracking-Cloud ist nicht erreichbar.",
                new WebException("Die Tracking-Cloud ist nicht erreichbar.", WebExceptionStatus.ConnectFailure));
            return result;
        }
    }
}
