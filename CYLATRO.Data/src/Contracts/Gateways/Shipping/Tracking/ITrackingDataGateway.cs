/*
 * Contract for the package-tracking gateway: reading a bounded number of recent trackable packages
 * within an age window whose lower bound is in hours and upper bound in days, or reading packages
 * by int keys. It then stores tracking states per key, tracking messages, and queue entries
 * grouped by TrackingStatus.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking;

namespace CYLATRO.Data.Contracts.Gateways.Shipping.Tracking
{
    public interface ITrackingDataGateway
    {
        TrackablePackageDto[] GetRecentTrackablePackages(int count, int minAgeToUpdateInHours, int maxAgeToUpdateInDays);

        TrackablePackageDto[] GetTrackablePackageByKVersand(IList<int> keys);

        void UpdateTrackingStates(IDictionary<int, IList<TrackingStateDto>> trackingStateDtoList);

        void UpdateTrackingQueue(Dictionary<TrackingStatus, IList<int>> dictionary);

        void SaveTrackingMessage(TrackingMessageDto dto);

        void InserIntoOrUpdateTrackingQueue(Dictionary<TrackingStatus, IList<int>> trackingQueueDictionary);
    }
}
